/*
 * Adds two colour pairs, Scheduled and SufScheduled, to the weekday colours of CalendarAppearance.
 * They default to white on royal blue and black on light sky blue.
 */
using System.Drawing;

namespace Midarel.RCS.Controls
{
	/// <summary>
	/// <see cref="ReportCalendar"/> の表示色を表すクラスです。予定日と次月の予定日の色を持ちます。
	/// </summary>
	public class ReportCalendarAppearance : CalendarAppearance
	{
		public Color ScheduledForeColor { get; set; } = Color.White;

		public Color ScheduledBackColor { get; set; } = Color.RoyalBlue;

		public Color SufScheduledForeColor { get; set; } = Color.Black;

		public Color SufScheduledBackColor { get; set; } = Color.LightSkyBlue;
	}
}
