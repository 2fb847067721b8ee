/*
 * Turns stored integer display codes into typed values. GetDateFormat combines the date-order code
 * and the separator code into one DateFormatType, giving None if either code is unknown.
 * GetTopWeekday maps the first-weekday code to a DayOfWeek and throws on unsupported values.
 */
namespace Midarel.RCS.Models.Def
{
	using System;
	using Midarel.RCS.Preferences;

	/// <summary>表示形式設定を表します。</summary>
	public class DisplayModeSetting
	{
		/// <summary>
		/// Date-order codes are 1 for year first, 2 for day first and 3 for month first; separator
		/// codes are 1 for slash, 2 for dot and 3 for hyphen.
		/// </summary>
		private const int StartYear = 1;
		private const int StartDay = 2;
		private const int StartMonth = 3;
		private const int UseSlash = 1;
		private const int UseDot = 2;
		private const int UseHyphen = 3;

		/// <summary>日付形式。</summary>
		public int DateFormat
		{
			get;
			set;
		}

		/// <summary>日付セパレータ。</summary>
		public int DateSeparator
		{
			get;
			set;
		}

		/// <summary>曜日の頭となる曜日。</summary>
		public int TopWeekday { get; set; }

		/// <summary>年月日形式を取得します。</summary>
		/// <returns>年月日形式。</returns>
		public DateFormatType GetDateFormat()
		{
			// The order code picks a helper, and that helper switches on the separator code. For
			// example, DateFormat 2 with DateSeparator 3 gives DayMonthYearHyphen, while
			// DateFormat 2 with DateSeparator 0 gives None.
			switch(this.DateFormat)
			{
				case StartYear:
					return this.GetStartYearFormat();
				case StartDay:
					return this.GetStartDayFormat();
				case StartMonth:
					return this.GetStartMonthFormat();
				default:
					return DateFormatType.None;
			}
		}

		private DateFormatType GetStartYearFormat()
		{
			switch (this.DateSeparator)
			{
				case UseSlash:
					return DateFormatType.YearMonthDaySlash;
				case UseDot:
					return DateFormatType.YearMonthDayDot;
				case UseHyphen:
					return DateFormatType.YearMonthDayHyphen;
				default:
					return DateFormatType.None;
			}
		}

		private DateFormatType GetStartDayFormat()
		{
			switch (this.DateSeparator)
			{
				case UseSlash:
					return DateFormatType.DayMonthYearSlash;
				case UseDot:
					return DateFormatType.DayMonthYearDot;
				case UseHyphen:
					return DateFormatType.DayMonthYearHyphen;
				default:
					return DateFormatType.None;
			}
		}

		private DateFormatType GetStartMonthFormat()
		{
			switch (this.DateSeparator)
			{
				case UseSlash:
					return DateFormatType.MonthDayYearSlash;
				case UseDot:
					return DateFormatType.MonthDayYearDot;
				case UseHyphen:
					return DateFormatType.MonthDayYearHyphen;
				default:
					return DateFormatType.None;
			}
		}

		/// <summary>曜日の頭となる曜日を取得する。</summary>
		/// <returns>曜日の頭となる曜日。</returns>
		public DayOfWeek GetTopWeekday()
		{
			// The int is cast to FirstDayOfWeeks and only Sunday and Monday are mapped; any other
			// value throws, unlike GetDateFormat, which falls back to None.
			switch((FirstDayOfWeeks)this.TopWeekday)
			{
				case FirstDayOfWeeks.Sunday:
					return DayOfWeek.Sunday;
				case FirstDayOfWeeks.Monday:
					return DayOfWeek.Monday;
				default:
					throw new InvalidOperationException("対応しない曜日が指定されています。");
			}
		}
	}
}
