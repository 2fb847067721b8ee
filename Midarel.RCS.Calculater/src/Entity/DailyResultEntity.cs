using System;

using VALRIVIA.Framework;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 日毎の集計データエンティティクラス
	/// </summary>
	public class DailyResultEntity : IComparable, IComparable<DailyResultEntity>
	{
		#region インスタンス変数

		/// <summary> 集計対象日 </summary>
		private DateTime _dailyDate;
		#endregion

		#region プロパティ

		/// <summary>集計対象日を取得または設定します。</summary>
		public DateTime DailyDate
		{
			get { return _dailyDate; }
			set { _dailyDate = value; }
		}

		#region 集計データ

		/// <summary> 1日の集計データ </summary>
		private ResultCollection _dailyResult = new ResultCollection();
		/// <summary>1日の集計データを取得または設定します。</summary>
		public ResultCollection DailyResult
		{
			get { return _dailyResult; }
			set { _dailyResult = value; }
		}
		#endregion

		#endregion

		#region ◆コンストラクタ◆
		/// <summary>
		/// The default key is today's date at midnight.
		/// </summary>
		public DailyResultEntity()
			: this(DateTime.Today)
		{ }

		public DailyResultEntity(DateTime dailyDate)
		{
			_dailyDate = dailyDate;
		}
		#endregion

		#region IComparableメンバー

		///<summary>
		///指定したオブジェクトのソート順序を表す32 ビット符号付き整数を返す。
		///</summary>
		///
		///<returns>
		///負の整数 : 比較対象の方が小さい場合
		///0 : 等しい場合
		///正の整数 : 比較対象の方が大きい場合
		///</returns>
		///
		///<param name="obj">比較対象オブジェクト
		///</param>
		public int CompareTo(object obj)
		{
			// A null argument fails the type check and throws ArgumentException.
			if (!(obj is DailyResultEntity)) throw new ArgumentException("obj");
			return this.CompareTo((DailyResultEntity)obj);
		}

		#endregion

		#region IComparable<DailyResultEntity>メンバー

		/// <summary>
		///指定したオブジェクトのソート順序を表す32 ビット符号付き整数を返す。
		/// </summary>
		///
		///<param name="other">比較対象オブジェクト
		///</param>
		///
		///<returns>
		///負の整数 : 比較対象の方が小さい場合
		///0 : 等しい場合
		///正の整数 : 比較対象の方が大きい場合
		///</returns>
		public int CompareTo(DailyResultEntity other)
		{
			if (other == null) throw new ArgumentNullException("other");
			// Ordering is by DailyDate alone; the results inside do not take part.
			return this.DailyDate.CompareTo(other.DailyDate);
		}

		#endregion
	}
}
