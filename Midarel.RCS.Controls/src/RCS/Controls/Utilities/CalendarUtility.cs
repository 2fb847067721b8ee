/*
 * Holds the date range the calendars accept and a generic clamp that keeps values inside a range.
 */
using System;

namespace Midarel.RCS.Controls.Utilities
{
	/// <summary>
	/// カレンダーの範囲計算を行うクラスです。
	/// </summary>
	public static class CalendarUtility
	{
		/// <summary>カレンダーが扱う最小の日付 (1753/01/01) を表します。</summary>
		public static readonly DateTime MinimumValue = new DateTime(1753, 1, 1);

		/// <summary>カレンダーが扱う最大の日付 (9998/12/31) を表します。</summary>
		public static readonly DateTime MaximumValue = new DateTime(9998, 12, 31);

		/// <summary>
		/// 値を最小値から最大値の範囲に収めます。
		/// </summary>
		public static T Satulate<T>(this T value, T minimum, T maximum) where T : IComparable<T>
		{
			// The minimum is checked first, so with 1 and 12 a value of 0 gives 1 and a value of
			// 15 gives 12.
			if (value.CompareTo(minimum) < 0)
			{
				return minimum;
			}
			return value.CompareTo(maximum) > 0 ? maximum : value;
		}
	}
}
