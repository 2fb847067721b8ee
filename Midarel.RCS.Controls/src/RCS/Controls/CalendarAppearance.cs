using System;
using System.ComponentModel;
using System.Drawing;

namespace Midarel.RCS.Controls
{
	/// <summary>
	/// カレンダーの曜日ごとの表示色と選択色を表すクラスです。
	/// The defaults are the colours the calendars' designer code gives their cells: Sunday red on
	/// dark grey, Saturday blue on dark grey, other days black on light grey.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class CalendarAppearance
	{
		public Color SelectedBackColor { get; set; } = Color.Orange;

		public Color SundayForeColor { get; set; } = Color.Red;

		public Color SundayBackColor { get; set; } = Color.DarkGray;

		public Color SaturdayForeColor { get; set; } = Color.Blue;

		public Color SaturdayBackColor { get; set; } = Color.DarkGray;

		public Color WeekdayForeColor { get; set; } = Color.Black;

		public Color WeekdayBackColor { get; set; } = Color.LightGray;

		/// <summary>
		/// 指定した曜日の文字色を取得します。
		/// </summary>
		public Color GetWeekForeColor(DayOfWeek dayOfWeek)
		{
			switch (dayOfWeek)
			{
				case DayOfWeek.Sunday:
					return SundayForeColor;
				case DayOfWeek.Saturday:
					return SaturdayForeColor;
				default:
					return WeekdayForeColor;
			}
		}

		/// <summary>
		/// 指定した曜日の背景色を取得します。
		/// </summary>
		public Color GetWeekBackColor(DayOfWeek dayOfWeek)
		{
			switch (dayOfWeek)
			{
				case DayOfWeek.Sunday:
					return SundayBackColor;
				case DayOfWeek.Saturday:
					return SaturdayBackColor;
				default:
					return WeekdayBackColor;
			}
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
}
