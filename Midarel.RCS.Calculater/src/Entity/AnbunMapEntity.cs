/*
 * Links an index number to a tenant breakdown table number and orders links by the index. A sorted
 * list of links can then be searched by index through the collection's lookup.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// テナント内訳マップテーブル用Entityクラス
    /// </summary>
    public class AnbunMapEntity : IDefinition, IComparable, IComparable<AnbunMapEntity>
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
        /// The constructor does not assign this field, so it keeps the Int32 default of 0 until
        /// set.
        /// </summary>
        private Int32 _tenantNo;

        /// <summary>
        /// テナント内訳テーブルNo
        /// </summary>
        public Int32 TenantNo
        {
            get { return _tenantNo; }
            set { _tenantNo = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AnbunMapEntity()
            : this(0)
        {
        }

        /// <summary>
        /// 指定した値でAnbunMapEntityクラスを初期化します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        public AnbunMapEntity(Int32 no)
        {
            // The default constructor passes 0, so a new instance is keyed 0 with TenantNo 0.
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
        /// <exception cref="System.ArgumentException">objがAnbunMapEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null fails the is test and raises ArgumentException.
            if (!(obj is AnbunMapEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((AnbunMapEntity)obj);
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
        public Int32 CompareTo(AnbunMapEntity other)
        {
            // A typed null raises ArgumentNullException instead.
            if (other == null) throw new ArgumentNullException("other");

            // TenantNo is ignored, so two links with the same index but different table numbers
            // compare equal.
            return this.No.CompareTo(other.No);
        }
        #endregion
    }
}
