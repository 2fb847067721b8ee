/*
 * Stores one meter's heater energy totals for in-time, out-of-time and all time, keyed by meter
 * number for sorting and lookup.
 */
using System;

namespace Midarel.RCS.Entity{
	public class OutCrankMetorEntity : BasicEntity , System.IComparable , System.IComparable<OutCrankMetorEntity> {
		private int _metorNo;
        /// <summary>
        /// These totals are float, while OutCrankHeaterEntity keeps the same kinds of totals as
        /// double. Copying a double total into here narrows it to float.
        /// </summary>
        private float _inTimeHeaterTotal;
		private float _outTimeHeaterTotal;
		/// <summary>
		/// Set separately from the other two totals; no sum is computed here.
		/// </summary>
		private float _allTimeHeaterTotal;

		#region Properties
		/// <summary>
		/// 電力量計番号
		/// </summary>
		[Attribute.Debuggable(true,"電力量計番号")]
		 public int MetorNo{
			get{ return _metorNo; }
			set{ _metorNo = value; }
		}

        /// <summary>
        /// 時間内：室外機ヒータ電力量入力合計
        /// </summary>
        [Attribute.Debuggable(true, "時間内：室外機ヒータ電力量入力合計")]
        public float InTimeHeaterTotal{
            get { return _inTimeHeaterTotal; }
            set { _inTimeHeaterTotal = value; }
        }

		/// <summary>
        /// 時間外：室外機ヒータ電力量入力合計
        /// </summary>
        [Attribute.Debuggable(true, "時間外：室外機ヒータ電力量入力合計")]
        public float OutTimeHeaterTotal{
            get { return _outTimeHeaterTotal; }
			set{ _outTimeHeaterTotal = value; }
		}

		/// <summary>
        /// 全時間：室外機ヒータ電力量入力合計
		/// </summary>
        [Attribute.Debuggable(true, "全時間：室外機ヒータ電力量入力合計")]
        public float AllTimeHeaterTotal{
            get { return _allTimeHeaterTotal; }
			set{ _allTimeHeaterTotal = value; }
		}
		#endregion Properties

		/// <summary>
		/// OutCrankMetorEntityのインスタンスを生成します
		/// </summary>
		public OutCrankMetorEntity() : this(0) { }

		/// <summary>
		/// OutCrankMetorEntityのインスタンスを生成します
		/// </summary>
		/// <param name="metorNo">電力量計番号</param>
		public OutCrankMetorEntity(int metorNo) {
			// The totals stay 0 until set. The parameterless constructor uses meter number 0.
			this._metorNo = metorNo;
		}

		#region 比較演算子実装
		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、へ相対値を示す符号付き整数を返します。
		/// </summary>
		/// <param name="obj">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(object obj) {
			// A null argument fails the is test as well, so it yields ArgumentException.
			if (obj is OutCrankMetorEntity)
				return this.CompareTo((OutCrankMetorEntity)obj);
			else
				throw new ArgumentException("obj");
		}

		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、関係を示す符号付き整数を返します。
		/// </summary>
		/// <param name="other">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(OutCrankMetorEntity other) {
			// Only this typed overload reports null as ArgumentNullException.
			if (other == null)
				throw new ArgumentNullException("other");

			// Only MetorNo is compared, so the totals never influence order.
			return this.MetorNo.CompareTo(other.MetorNo);
		}
		#endregion 比較演算子実装

	}
}
