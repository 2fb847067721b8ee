/*
 * Records a unit type and an indoor unit count under an index number, and orders records by the
 * index. This lets the collection's lookup find a record from a probe that carries only that
 * index. Both constructors go through the one taking the index, which zeroes the other two fields.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 室内機分の内訳Noテーブル用Entityクラス
    /// </summary>
    public class AnbunInNumEntity : IDefinition, IComparable, IComparable<AnbunInNumEntity>
    {
        #region プロパティ
        /// <summary>
        /// Index key: the only value compared, and the only value a lookup probe carries.
        /// </summary>
        private Int32 _no;

        /// <summary>
        /// index
        /// </summary>
        public Int32 No
        {
            get { return _no; }
            set { _no = value; }
        }

        private Int32 _unitType;

        /// <summary>
        /// ユニット種別
        /// </summary>
        public Int32 UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        /// <summary>
        /// Starts at zero; nothing in the class rejects negative counts.
        /// </summary>
        private Int32 _indoorCount;

        /// <summary>
        /// 室内機台数
        /// </summary>
        public Int32 IndoorCount
        {
            get { return _indoorCount; }
            set { _indoorCount = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AnbunInNumEntity()
            : this(0)
        {
        }

        /// <summary>
        /// 指定した値でAnbunInNumEntityクラスを初期化します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        public AnbunInNumEntity(Int32 no)
        {
            // The collection's lookup probe is built through this constructor, so its unit type
            // and count are 0. Those zeros never affect the search because CompareTo ignores them.
            _no = no;
            _unitType = 0;
            _indoorCount = 0;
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
        /// <exception cref="System.ArgumentException">objがAnbunInNumEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null and foreign types both throw ArgumentException here.
            if (!(obj is AnbunInNumEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((AnbunInNumEntity)obj);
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
        public Int32 CompareTo(AnbunInNumEntity other)
        {
            // A typed null is rejected with ArgumentNullException before No is read.
            if (other == null) throw new ArgumentNullException("other");

            // Compares the indexes with Int32.CompareTo: index 2 against 5 gives a negative
            // result, so 2 sorts first.
            return this.No.CompareTo(other.No);
        }
        #endregion
    }
}
