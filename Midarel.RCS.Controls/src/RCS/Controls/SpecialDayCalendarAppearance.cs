/*
 * Adds a foreground and background pair for each of the special days 1 to 5 to the weekday colours
 * of CalendarAppearance. Every foreground defaults to black, and the five backgrounds differ
 * (light pink, light green, light sky blue, plum, wheat), so each kind stays distinct.
 */
using System.Drawing;

namespace Midarel.RCS.Controls
{
	/// <summary>
	/// <see cref="SpecialDayCalendar"/> の表示色を表すクラスです。特別日 1～5 の色を持ちます。
	/// </summary>
	public class SpecialDayCalendarAppearance : CalendarAppearance
	{
		public Color Special1ForeColor { get; set; } = Color.Black;

		public Color Special1BackColor { get; set; } = Color.LightPink;

		public Color Special2ForeColor { get; set; } = Color.Black;

		public Color Special2BackColor { get; set; } = Color.LightGreen;

		public Color Special3ForeColor { get; set; } = Color.Black;

		public Color Special3BackColor { get; set; } = Color.LightSkyBlue;

		public Color Special4ForeColor { get; set; } = Color.Black;

		public Color Special4BackColor { get; set; } = Color.Plum;

		public Color Special5ForeColor { get; set; } = Color.Black;

		public Color Special5BackColor { get; set; } = Color.Wheat;
	}
}
