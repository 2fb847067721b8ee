/*
 * Stores one outdoor heater's energy totals for in-time, out-of-time and all time as doubles,
 * together with the heater number and a line number. Ordering and OutCrankHeaterCollection lookups
 * use HeaterNo alone.
 */
using System;

namespace Midarel.RCS.Entity{
	public class OutCrankHeaterEntity : BasicEntity , System.IComparable , System.IComparable<OutCrankHeaterEntity> {
		private int _heaterNo;
		/// <summary>
		/// Not part of comparison, so two entries with the same HeaterNo but different No compare
		/// equal.
		/// </summary>
		private int _no;
        private double _inTimeHeaterTotal;
		private double _outTimeHeaterTotal;
		/// <summary>
		/// Stored independently. Nothing here derives it from the in-time and out-of-time totals,
		/// so callers must keep them consistent.
		/// </summary>
		private double _allTimeHeaterTotal;

		#region Properties
		/// <summary>
		/// 室外ヒータ番号
		/// </summary>
		[Attribute.Debuggable(true,"室外ヒータ番号")]
		 public int HeaterNo{
			get{ return _heaterNo; }
			set{ _heaterNo = value; }
		}

		/// <summary>
		/// 空調機系統番号
		/// </summary>
		[Attribute.Debuggable(true,"空調機系統番号")]
		 public int No{
			get{ return _no; }
			set{ _no = value; }
		}

        /// <summary>
        /// 時間内：室外機ヒータ電力量入力合計
        /// </summary>
        [Attribute.Debuggable(true, "時間内：室外機ヒータ電力量入力合計")]
        public double InTimeHeaterTotal{
            get { return _inTimeHeaterTotal; }
            set { _inTimeHeaterTotal = value; }
        }

		/// <summary>
        /// 時間外：室外機ヒータ電力量入力合計
        /// </summary>
        [Attribute.Debuggable(true, "時間外：室外機ヒータ電力量入力合計")]
        public double OutTimeHeaterTotal{
            get { return _outTimeHeaterTotal; }
			set{ _outTimeHeaterTotal = value; }
		}

		/// <summary>
        /// 全時間：室外機ヒータ電力量入力合計
		/// </summary>
        [Attribute.Debuggable(true, "全時間：室外機ヒータ電力量入力合計")]
        public double AllTimeHeaterTotal{
            get { return _allTimeHeaterTotal; }
			set{ _allTimeHeaterTotal = value; }
		}
		#endregion Properties

		/// <summary>
		/// OutCrankHeaterEntityのインスタンスを生成します
		/// </summary>
		public OutCrankHeaterEntity() : this(0) { }

		/// <summary>
		/// OutCrankHeaterEntityのインスタンスを生成します
		/// </summary>
		/// <param name="heaterNo">室外ヒータ番号</param>
		public OutCrankHeaterEntity(int heaterNo) {
			// No and the totals stay 0 until set. The parameterless constructor uses heater number
			// 0.
			this._heaterNo = heaterNo;
		}

		#region 比較演算子実装
		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、へ相対値を示す符号付き整数を返します。
		/// </summary>
		/// <param name="obj">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(object obj) {
			// Null or any other type fails the is test and raises ArgumentException.
			if (obj is OutCrankHeaterEntity)
				return this.CompareTo((OutCrankHeaterEntity)obj);
			else
				throw new ArgumentException("obj");
		}

		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、関係を示す符号付き整数を返します。
		/// </summary>
		/// <param name="other">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(OutCrankHeaterEntity other) {
			if (other == null)
				throw new ArgumentNullException("other");

			// Example: heater 2 against heater 5 returns a negative value, so heater 2 sorts
			// first.
			return this.HeaterNo.CompareTo(other.HeaterNo);
		}
		#endregion 比較演算子実装

	}
}
