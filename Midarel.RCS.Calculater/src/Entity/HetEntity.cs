/*
 * Holds one record keyed by an integer No, with a date and three in-time and three out-of-time
 * heater run times as whole numbers. Ordering is by No only, both for sorting and for
 * HetCollection's binary search. So entries with the same No compare equal whatever their date or
 * run times.
 */
using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity{
	public class HetEntity : BasicEntity, System.IComparable, System.IComparable<HetEntity> {
		#region Fields
		/// <summary>
		/// A plain stored value. Unlike the other properties it has no Debuggable attribute, and it
		/// does not affect comparison.
		/// </summary>
		private DateTime _date;
		private int _no;
		/// <summary>
		/// Run times are ints with no range check here, so negative values are stored as given.
		/// </summary>
		private int _inTimeHeaterRunTime1;
		private int _inTimeHeaterRunTime2;
		private int _inTimeHeaterRunTime3;
		private int _outTimeHeaterRunTime1;
		private int _outTimeHeaterRunTime2;
		private int _outTimeHeaterRunTime3;
		#endregion Fields

		#region Properties
        /// <summary>
        /// 集計・出力日(HET起動タイミング同期時刻)
        /// </summary>
        public DateTime Date{
            get { return _date; }
            set { _date = value; }
        }

		/// <summary>
		/// 室外機グループ番号
		/// </summary>
		[Attribute.Debuggable(true,"室外機グループ番号")]
		 public int No{
			get{ return _no; }
			set{ _no = value; }
		}

        /// <summary>
        /// 時間内：ヒータ１通電時間
        /// </summary>
        [Attribute.Debuggable(true, "時間内：ヒータ１通電時間")]
        public int InTimeHeaterRunTime1{
            get { return _inTimeHeaterRunTime1; }
            set { _inTimeHeaterRunTime1 = value; }
        }

        /// <summary>
        /// 時間内：ヒータ２通電時間
        /// </summary>
        [Attribute.Debuggable(true, "時間内：ヒータ２通電時間")]
        public int InTimeHeaterRunTime2{
            get { return _inTimeHeaterRunTime2; }
            set { _inTimeHeaterRunTime2 = value; }
        }

        /// <summary>
        /// 時間内：ヒータ３通電時間
        /// </summary>
        [Attribute.Debuggable(true, "時間内：ヒータ３通電時間")]
        public int InTimeHeaterRunTime3{
            get { return _inTimeHeaterRunTime3; }
            set { _inTimeHeaterRunTime3 = value; }
        }

        /// <summary>
        /// 時間外：ヒータ１通電時間
        /// </summary>
        [Attribute.Debuggable(true, "時間外：ヒータ１通電時間")]
        public int OutTimeHeaterRunTime1{
            get { return _outTimeHeaterRunTime1; }
            set { _outTimeHeaterRunTime1 = value; }
        }

        /// <summary>
        /// 時間外：ヒータ２通電時間
        /// </summary>
        [Attribute.Debuggable(true, "時間外：ヒータ２通電時間")]
        public int OutTimeHeaterRunTime2{
            get { return _outTimeHeaterRunTime2; }
            set { _outTimeHeaterRunTime2 = value; }
        }

        /// <summary>
        /// 時間外：ヒータ３通電時間
        /// </summary>
        [Attribute.Debuggable(true, "時間外：ヒータ３通電時間")]
        public int OutTimeHeaterRunTime3{
            get { return _outTimeHeaterRunTime3; }
            set { _outTimeHeaterRunTime3 = value; }
        }
		#endregion Properties

		/// <summary>
		/// HetEntityのインスタンスを生成します
		/// </summary>
		public HetEntity() : this(0) { }

		/// <summary>
		/// HetEntityのインスタンスを生成します
		/// </summary>
		/// <param name="no">室外機グループ番号</param>
		public HetEntity(int no){
			// Date and the run times keep their defaults of DateTime.MinValue and 0 until set. The
			// parameterless constructor passes 0 as the number.
			this._no = no;
		}

		#region 比較演算子実装
		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、へ相対値を示す符号付き整数を返します。
		/// </summary>
		/// <param name="obj">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(object obj) {
			// A null argument also fails the is test, so it raises ArgumentException rather than
			// ArgumentNullException, as does any object that is not a HetEntity.
			if (obj is HetEntity)
				return this.CompareTo((HetEntity)obj);
			else
				throw new ArgumentException("obj");
		}

		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、関係を示す符号付き整数を返します。
		/// </summary>
		/// <param name="other">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(HetEntity other) {
			// Example: No 3 against No 7 gives a negative value, so the entity with 3 sorts first.
			// Only this typed overload reports a null argument as ArgumentNullException.
			if (other == null)
				throw new ArgumentNullException("other");

			return this.No.CompareTo(other.No);
		}
		#endregion 比較演算子実装

	}
}
