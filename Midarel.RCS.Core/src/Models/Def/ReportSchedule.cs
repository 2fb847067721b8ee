/*
 * Computes monthly closing dates. A month entry in YearRounds overrides the every-month day, the
 * day is clipped to the length of the month, and ScheduleTime is added as the time of day when it
 * parses as HH:mm. YearRoundSchedule parses one comma-separated definition line into such a month
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Midarel.RCS.Models.Def
{
    /// <summary>
    /// 分析データ転送（締め日）のスケジュールを表します。
    /// </summary>
    public class ReportSchedule
    {
        /// <summary>初期化します。</summary>
        public ReportSchedule()
        {
            this.ScheduleTime = "";
            this.YearRounds = new List<YearRoundSchedule>();
        }

        /// <summary>毎月の締め日（0 は締めなし）。</summary>
        public int ScheduleDay { get; set; }

        /// <summary>締めの時刻 (HH:mm) 。</summary>
        public string ScheduleTime { get; set; }

        /// <summary>月ごとに指定された締め日。</summary>
        public List<YearRoundSchedule> YearRounds { get; private set; }

        /// <summary>
        /// 指定した年月の締め日を返します。月ごとの指定があればそれを、なければ毎月の締め日を使い、
        /// 月の日数を超える日は月末日とします。締めがなければ null 。
        /// </summary>
        public DateTime? GetScheduleDate(int year, int month)
        {
            var yearRound = this.FindYearRound(month);
            // A month entry with day 0 falls back to ScheduleDay. For example, with ScheduleDay 25
            // and an entry for month 3 with day 20, the result is March 20; if that entry's day is
            // 0, the result is March 25.
            return CreateDate(year, month, yearRound != null && yearRound.ScheduleDay != 0 ? yearRound.ScheduleDay : this.ScheduleDay);
        }

        /// <summary>
        /// 指定した年月の締め後の締め日を返します。月ごとの指定がなければ null 。
        /// </summary>
        public DateTime? GetSufScheduleDate(int year, int month)
        {
            var yearRound = this.FindYearRound(month);
            // With no entry for the month the result is null. An entry whose SufScheduleDay is 0
            // also gives null, through CreateDate.
            return yearRound == null ? null : CreateDate(year, month, yearRound.SufScheduleDay);
        }

        private YearRoundSchedule FindYearRound(int month)
        {
            // If several entries share a month, the first one in the list wins.
            return this.YearRounds.FirstOrDefault(r => r.Month == month);
        }

        private DateTime? CreateDate(int year, int month, int day)
        {
            // A day of zero or less means no closing.
            if (day <= 0)
                return null;
            // For example, day 31 in February 2023 becomes February 28.
            var date = new DateTime(year, month, Math.Min(day, DateTime.DaysInMonth(year, month)));
            DateTime time;
            // An empty or unparsable ScheduleTime leaves the date at midnight.
            if (DateTime.TryParseExact(this.ScheduleTime, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                date = date.Add(time.TimeOfDay);
            return date;
        }
    }

    /// <summary>
    /// 月ごとに指定された締め日を表します。
    /// </summary>
    public class YearRoundSchedule
    {
        /// <summary>月。</summary>
        public int Month { get; set; }

        /// <summary>締め日（0 は指定なし）。</summary>
        public int ScheduleDay { get; set; }

        /// <summary>締め後の締め日（0 は指定なし）。</summary>
        public int SufScheduleDay { get; set; }

        /// <summary>
        /// 「月,締め日,締め後の締め日」の行を読み取ります。数値でない欄は 0 とします。
        /// </summary>
        /// <param name="line">定義ファイルの行。</param>
        /// <param name="serverType">サーバ種別。</param>
        public static YearRoundSchedule Parse(string line, ServerTypes serverType)
        {
            // Fields are trimmed, so " 4, 10 ,0" parses as month 4, day 10 and after-closing day
            // 0.
            var fields = line.Split(',').Select(f => f.Trim()).ToArray();
            return new YearRoundSchedule
            {
                Month = ParseField(fields, 0),
                ScheduleDay = ParseField(fields, 1),
                SufScheduleDay = ParseField(fields, 2),
            };
        }

        private static int ParseField(string[] fields, int index)
        {
            int value;
            // Missing or non-numeric fields become 0; for example, "4,10" gives SufScheduleDay 0.
            return index < fields.Length && int.TryParse(fields[index], NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
