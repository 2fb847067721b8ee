/*
 * Stores a tenant name and a unit-count division under an index and orders entries by the index,
 * so the collection's lookup can find an entry from the index alone. The tenant name setter turns
 * tabs into spaces. The constructor assigns only the index.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// テナント内訳Noテーブル用Entityクラス
    /// </summary>
    public class AnbunNameEntity : IDefinition, IComparable, IComparable<AnbunNameEntity>
    {
        #region プロパティ
        private Int32 _no;

        /// <summary>
        /// index
        /// </summary>
        public Int32 No
        {
            get { return _no; }
            set { _no = value; }
        }

        /// <summary>
        /// Not set by the constructor, so TenantName returns null until a value is assigned.
        /// </summary>
        private String _tenantName;

        /// <summary>
        /// テナント名
        /// </summary>
        public String TenantName
        {
            get { return _tenantName; }
            set {
                // Each tab becomes a space; assigning null throws NullReferenceException from
                // Replace.
                _tenantName = value.Replace('\t', ' ');
            }
        }

        /// <summary>
        /// The setter stores any value without a range check, and the field stays 0 until set.
        /// </summary>
        private Int32 _totalDivision;

        /// <summary>
        /// 台数区分（1：１台　2：2台　3：3台）
        /// </summary>
        public Int32 TotalDivision
        {
            get { return _totalDivision; }
            set { _totalDivision = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AnbunNameEntity()
            : this(0)
        {
        }

        /// <summary>
        /// 指定した値でAnbunNameEntityクラスを初期化します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        public AnbunNameEntity(Int32 no)
        {
            // The default constructor passes 0 here; the name and the division are left at their
            // defaults.
            _no = no;
        }

        #endregion

        #region 成長性を考慮した実装（IComparable）
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="obj">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentException">objがAnbunNameEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null and other types both raise ArgumentException.
            if (!(obj is AnbunNameEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((AnbunNameEntity)obj);
        }
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="other">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentNullException">otherがnull参照です。</exception>
        public Int32 CompareTo(AnbunNameEntity other)
        {
            if (other == null) throw new ArgumentNullException("other");

            // Order depends only on the index; name and division are never compared.
            return this.No.CompareTo(other.No);
        }
        #endregion
    }
}
