using System;
using VALRIVIA.Framework.Collections;
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// WhmEntityのCollectionクラス
	/// </summary>
	public class WhmCollection : VALRIVIA.Framework.Collections.GenericCollection<WhmEntity>
	{
		#region メンバー
		/// <summary>
		/// The date range and the meter-reading numbers are stored only and are not used by
		/// GetEntity.
		/// </summary>
		private DateTime _startDate;
		/// <summary>
		/// 開始日付を取得します。
		/// </summary>
		public DateTime StartDate { get { return _startDate; } set { _startDate = value; } }

		private DateTime _finalDate;
		/// <summary>
		/// 終了日付を取得します。
		/// </summary>
		public DateTime FinalDate { get { return _finalDate; } set { _finalDate = value; } }

		/// <summary>
		/// 検針年月の開始番号を取得・設定します。
		/// </summary>
		public int StartMeterReadingNo { get; set; }
		/// <summary>
		/// 検針年月の終了番号を取得・設定します。
		/// </summary>
		public int FinalMeterReadingNo { get; set; }
		#endregion

		#region WhmEntityの取得
		/// <summary>
		/// 電力量計番号から、エンティティを取得します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public WhmEntity GetEntity(int no)
			{ return this.GetEntity(no, false); }

		/// <summary>
		/// 電力量計番号から、エンティティを取得します。
		/// </summary>
		/// <param name="no">電力量計番号</param>
		/// <param name="throwException">設定情報が見つからなかった場合に、例外を発生するかどうか。</param>
		/// <returns>エンティティ。</returns>
		/// <exception cref="Midarel.RCS.Entity.NullSettingException">
		/// 設定情報が見つからなかった場合は、NullSettingException。
		/// ただし、Trueが設定された時だけ。
		/// </exception>
		public WhmEntity GetEntity(int no, bool throwException)
		{
			// Binary search on MeterNo. The list must already be sorted by WhmEntity.CompareTo.
			int pos = this.BinarySearch(new WhmEntity(no));

			// A negative result means not found. Throwing happens only when requested.
			if (pos > -1) 
				return this[pos];
			else if (throwException)
				throw new NullSettingException(no, "WhmEntity");
			else
				return null;
		}
		#endregion

	}



}
