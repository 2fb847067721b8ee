/*
 * Keeps a unit type and three rated-output integers, labelled A, B and C, under an index number,
 * and orders entries by the index only. The collection's lookup searches with a probe made through
 * the single-argument constructor. That constructor zeroes every field but the index, so the
 * ratings never take part in finding an entry.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 室内機分の内訳定格出力テーブル用Entityクラス
    /// </summary>
    public class AnbunInRatedEntity : IDefinition, IComparable, IComparable<AnbunInRatedEntity>
    {
        #region プロパティ
        /// <summary>
        /// Sort and lookup key.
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
        /// RatedA, RatedB and RatedC are independent values; nothing here sums or validates them,
        /// and each starts at 0.
        /// </summary>
        private Int32 _ratedA;

        /// <summary>
        /// 定格出力(A)
        /// </summary>
        public Int32 RatedA
        {
            get { return _ratedA; }
            set { _ratedA = value; }
        }
        
        private Int32 _ratedB;

        /// <summary>
        /// 定格出力(B)
        /// </summary>
        public Int32 RatedB
        {
            get { return _ratedB; }
            set { _ratedB = value; }
        }
        
        private Int32 _ratedC;

        /// <summary>
        /// 定格出力(C)
        /// </summary>
        public Int32 RatedC
        {
            get { return _ratedC; }
            set { _ratedC = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AnbunInRatedEntity()
            : this(0)
        {
        }

        /// <summary>
        /// 指定した値でAnbunInRatedEntityクラスを初期化します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        public AnbunInRatedEntity(Int32 no)
        {
            // Every non-key field is reset to 0. A new entry and a lookup probe therefore differ
            // from a loaded entry only in values that are never compared.
            _no = no;
            _unitType = 0;
            _ratedA = 0;
            _ratedB = 0;
            _ratedC = 0;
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
        /// <exception cref="System.ArgumentException">objがAnbunInRatedEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // The type test also catches null and reports it as ArgumentException.
            if (!(obj is AnbunInRatedEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((AnbunInRatedEntity)obj);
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
        public Int32 CompareTo(AnbunInRatedEntity other)
        {
            // A typed null throws ArgumentNullException, while a null passed through the object
            // overload throws ArgumentException.
            if (other == null) throw new ArgumentNullException("other");

            // Example: entries with No 3 and 7 give a negative result for 3 against 7, placing 3
            // first.
            return this.No.CompareTo(other.No);
        }
        #endregion
    }
}
