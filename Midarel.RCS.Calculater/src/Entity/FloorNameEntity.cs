/*
 * Maps a floor number to a floor name and orders entries by the number, which lets the
 * collection's lookup find an entry from a probe carrying only that number. Tabs in a name become
 * spaces when it is stored.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// フロア名称用Entityクラス
    /// </summary>
    public class FloorNameEntity : IDefinition, IComparable, IComparable<FloorNameEntity>
    {
        #region プロパティ
        private Int32 _no;

        /// <summary>
        /// No
        /// </summary>
        public Int32 No
        {
            get { return _no; }
            set { _no = value; }
        }

        /// <summary>
        /// The constructor does not set this field, so Name returns null until it is assigned.
        /// </summary>
        private String _name;

        /// <summary>
        /// 名称
        /// </summary>
        public String Name
        {
            get { return _name; }
            set {
                // Each tab becomes one space; assigning null throws NullReferenceException from
                // Replace.
                _name = value.Replace('\t', ' ');
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FloorNameEntity()
            : this(0)
        {
        }

        /// <summary>
        /// 指定した値でFloorNameEntityクラスを初期化します。
        /// </summary>
        /// <param name="no">
        /// フロアNo
        /// </param>
        public FloorNameEntity(Int32 no)
        {
            // The default constructor passes 0, so a new instance has floor number 0.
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
        /// <exception cref="System.ArgumentException">objがFloorNameEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null and other types both raise ArgumentException.
            if (!(obj is FloorNameEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((FloorNameEntity)obj);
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
        public Int32 CompareTo(FloorNameEntity other)
        {
            if (other == null) throw new ArgumentNullException("other");

            // Only the floor number is compared, so two entries with the same number and different
            // names compare equal.
            return this.No.CompareTo(other.No);
        }
        #endregion
    }
}
