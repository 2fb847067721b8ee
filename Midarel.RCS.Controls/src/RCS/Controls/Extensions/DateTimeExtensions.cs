using System;

namespace Midarel.RCS.Controls.Extensions
{
	/// <summary>
	/// <see cref="DateTime"/> の拡張メソッドを定義します。
	/// </summary>
	public static class DateTimeExtensions
	{
		/// <summary>
		/// 同じ月の初日 (時刻なし) を取得します。
		/// </summary>
		public static DateTime FirstDayInMonth(this DateTime value)
		{
			return new DateTime(value.Year, value.Month, 1);
		}

		/// <summary>
		/// 同じ月の末日 (時刻なし) を取得します。
		/// </summary>
		public static DateTime LastDayInMonth(this DateTime value)
		{
			return new DateTime(value.Year, value.Month, DateTime.DaysInMonth(value.Year, value.Month));
		}
	}
}
