/*
 * Maps an area number to an area name and orders entries by the number. The collection's lookup
 * can then find an entry from a probe built with only that number. The name setter replaces tabs
 * with spaces.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// エリア名称用Entityクラス
    /// </summary>
    public class AreaNameEntity : IDefinition, IComparable, IComparable<AreaNameEntity>
    {
        #region プロパティ
        private Int32 _no;

        /// <summary>
        /// エリアNo
        /// </summary>
        public Int32 No
        {
            get { return _no; }
            set { _no = value; }
        }

        /// <summary>
        /// Left null by the constructor, so Name returns null until it is assigned. Once set
        /// through the property it cannot become null again, because the setter throws on null.
        /// </summary>
        private String _name;

        /// <summary>
        /// エリア名称
        /// </summary>
        public String Name
        {
            get { return _name; }
            set {
                // For example "3F\tEast" is stored as "3F East".
                _name = value.Replace('\t', ' ');
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AreaNameEntity()
            : this(0)
        {
        }

        /// <summary>
        /// 指定した値でAreaNameEntityクラスを初期化します。
        /// </summary>
        /// <param name="no">
        /// エリアNo
        /// </param>
        public AreaNameEntity(Int32 no)
        {
            // Lookup probes are built here with only the area number.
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
        /// <exception cref="System.ArgumentException">objがAreaNameEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null fails the type test and raises ArgumentException.
            if (!(obj is AreaNameEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((AreaNameEntity)obj);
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
        public Int32 CompareTo(AreaNameEntity other)
        {
            if (other == null) throw new ArgumentNullException("other");

            // Names are not compared, so entries with equal numbers compare equal whatever their
            // names.
            return this.No.CompareTo(other.No);
        }
        #endregion
    }
}
