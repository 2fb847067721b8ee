/*
 * Holds in-time, out-of-time and total ratios for one numbered entry and can copy itself. Entries
 * are ordered by No, both for sorting and for OutCrankRatioCollection lookups.
 */
using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity{
	public class OutCrankRatioEntity : BasicEntity , System.IComparable , System.IComparable<OutCrankRatioEntity> {
		private int _no;
        private double _ratioInTime;
        private double _ratioOutTime;
        /// <summary>
        /// RatioTotal is stored, not computed from the other two ratios, so it can differ from
        /// their sum unless callers keep it in step.
        /// </summary>
        private double _ratioTotal;

		#region Properties
		/// <summary>
		/// 空調機番号
		/// </summary>
		[Attribute.Debuggable(true,"空調機番号")]
		 public int No{
			get{ return _no; }
			set{ _no = value; }
		}

        /// <summary>
        /// 比率：時間内
        /// </summary>
        [Attribute.Debuggable(true, "比率：時間内")]
        public double RatioInTime{
            get { return _ratioInTime; }
            set { _ratioInTime = value; }
        }

		/// <summary>
		/// 比率：時間外
		/// </summary>
		[Attribute.Debuggable(true,"比率：時間外")]
		 public double RatioOutTime{
			get{ return _ratioOutTime; }
			set{ _ratioOutTime = value; }
		}

        /// <summary>
        /// 比率：合計
        /// </summary>
        [Attribute.Debuggable(true, "比率：合計")]
        public double RatioTotal{
            get { return _ratioTotal; }
            set { _ratioTotal = value; }
        }
		#endregion Properties

		/// <summary>
		/// OutCrankRatioEntityのインスタンスを生成します
		/// </summary>
		public OutCrankRatioEntity() : this(0) { }

		/// <summary>
		/// OutCrankRatioEntityのインスタンスを生成します
		/// </summary>
		/// <param name="no">空調機番号</param>
		public OutCrankRatioEntity(int no) {
			// The ratios start at 0. The parameterless constructor uses number 0, which is also
			// the No of GetSumRatio results.
			this._no = no;
		}

        /// <summary>
        /// 自分自身をクローンした値を返す。
        /// </summary>
        public OutCrankRatioEntity Clone() {
            // Returns a new instance with the four values copied, so changing the copy leaves this
            // entity as it was.
            return new OutCrankRatioEntity() 
            {
                No = this._no,
                RatioInTime = this._ratioInTime,
                RatioOutTime = this._ratioOutTime,
                RatioTotal = this._ratioTotal 
            };
        }
        #region 比較演算子実装
		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、へ相対値を示す符号付き整数を返します。
		/// </summary>
		/// <param name="obj">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(object obj) {
			// Null and other types both fail the is test and raise ArgumentException.
			if (obj is OutCrankRatioEntity)
				return this.CompareTo((OutCrankRatioEntity)obj);
			else
				throw new ArgumentException("obj");
		}

		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、関係を示す符号付き整数を返します。
		/// </summary>
		/// <param name="other">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(OutCrankRatioEntity other) {
			if (other == null)
				throw new ArgumentNullException("other");

			// Example: No 4 against No 4 returns 0, so the two entries count as equal whatever
			// their ratios.
			return this.No.CompareTo(other.No);
		}
		#endregion 比較演算子実装

	}
}
