/*
 * Gives the last day of the previous month one year ahead, so any May date yields next April's
 * end.
 */
using System;

namespace Midarel.RCS.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime AfterOneYearLastDay(this DateTime self)
        {
            var nextYear = new DateTime(self.Year + 1, self.Month, 1);
            return nextYear.AddDays(-1);
        }
    }
}
