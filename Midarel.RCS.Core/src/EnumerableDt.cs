/*
 * Lazily yields each day from a start date up to an end date, keeping the start's time of day.
 */
using System;
using System.Collections.Generic;

namespace Midarel.RCS
{
    /// <summary>
    /// DateTime用のEnumerableクラス。
    /// </summary>
    public static class EnumerableDt
    {
        /// <summary>
        /// 指定された開始日から終了日までの日付を返します。
        /// </summary>
        /// <param name="beginDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <returns>DateTimeのコレクション</returns>
        public static IEnumerable<DateTime> Range(DateTime beginDate, DateTime endDate)
        {
            var current = beginDate;
            // The end check comes after the yield, so beginDate is returned even when endDate is
            // earlier; times count too, so a start at 10:00 and an end two days later at 00:00
            // yields only two days.
            do
            {
                yield return current;
                current = current.AddDays(1);
            } while (current <= endDate);
        }
    }
}
