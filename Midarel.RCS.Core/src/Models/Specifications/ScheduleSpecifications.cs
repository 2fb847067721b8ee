/*
 * Decides whether a HH:mm time falls in a download or backup prohibited window, and finds default
 * start times outside those windows. All times become minutes since midnight, and ranges may cross
 * midnight. The concrete subclasses only choose which restriction values from the domain settings
 * apply. The initial-time helpers search minute by minute from the end of the transfer window.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Specifications
{
    /// <summary>
    /// ダウンロード・バックアップの禁止時間帯の規則です。
    /// 禁止時間帯は、分析データ転送の時刻 (ScheduleTime) の前 BeforeIntervalMinute 分から後 AfterIntervalMinute 分まで
    /// （終わりの時刻は含まない）と、MinimumProhibitedTime から MaximumProhibitedTime まで（日付をまたいでもよい）です。
    /// 時間の値は <see cref="DomainContext.RestrictionSetting"/> のものを使います。
    /// </summary>
    public abstract class ScheduleSpecification
    {
        private const int MinutesPerDay = 24 * 60;

        /// <summary>規則の値。</summary>
        protected abstract ScheduleRestriction Restriction { get; }

        /// <summary>
        /// 時刻 (HH:mm) が禁止時間帯かどうかを取得します。
        /// </summary>
        /// <param name="time">評価する時刻。</param>
        /// <param name="scheduleTime">分析データ転送の時刻。空なら前後の時間帯はありません。</param>
        public bool IsProhibited(string time, string scheduleTime)
        {
            // ToMinutes uses ParseExact, so text in any other format throws FormatException.
            int target = ToMinutes(time);
            var restriction = this.Restriction;
            if (!string.IsNullOrWhiteSpace(scheduleTime))
            {
                int schedule = ToMinutes(scheduleTime);
                // The window may start before 0 or end after 1440. For example, with schedule
                // 00:10 and a 30-minute lead, begin is -20, and a target of 23:50 (1430) shifted
                // back a day is -10, which is inside.
                if (IsWithin(target, schedule - restriction.BeforeIntervalMinute, schedule + restriction.AfterIntervalMinute))
                    return true;
            }
            // This window applies only when both bounds are set.
            if (!string.IsNullOrWhiteSpace(restriction.MinimumProhibitedTime) && !string.IsNullOrWhiteSpace(restriction.MaximumProhibitedTime))
            {
                int minimum = ToMinutes(restriction.MinimumProhibitedTime);
                int maximum = ToMinutes(restriction.MaximumProhibitedTime);
                // For example, 22:00 to 06:00 becomes 1320 to 1800, and 02:00 (120) matches after
                // it is shifted to 1560. Equal bounds give an empty range.
                if (maximum < minimum)
                    maximum += MinutesPerDay;
                if (IsWithin(target, minimum, maximum))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 分析データ転送の時刻の後で、最初の禁止時間帯でない時刻 (HH:mm) を返します。
        /// </summary>
        protected string GetFirstAllowedTime(string scheduleTime, Func<int, bool> isUsable)
        {
            // The search starts just after the transfer window, or at 00:00 when there is no
            // schedule time.
            int start = string.IsNullOrWhiteSpace(scheduleTime) ? 0 : ToMinutes(scheduleTime) + this.Restriction.AfterIntervalMinute;
            // At most one full day is tried, so the loop always ends.
            for (int offset = 0; offset < MinutesPerDay; offset++)
            {
                var candidate = FromMinutes(start + offset);
                if (!this.IsProhibited(candidate, scheduleTime) && isUsable(ToMinutes(candidate)))
                    return candidate;
            }
            // If every minute is prohibited or in use, the search start is returned anyway.
            return FromMinutes(start);
        }

        /// <summary>HH:mm を 0 時からの分に変換します。</summary>
        protected static int ToMinutes(string time)
        {
            // The seconds from "HH:mm:ss" are dropped by the int cast below.
            var value = DateTime.ParseExact(time.Trim(), new[] { "H:mm", "HH:mm", "HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            return (int)value.TimeOfDay.TotalMinutes;
        }

        private static string FromMinutes(int minutes)
        {
            // The value is wrapped into 0 to 1439, so -20 becomes 23:40 and 1450 becomes 00:10.
            minutes = ((minutes % MinutesPerDay) + MinutesPerDay) % MinutesPerDay;
            return string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", minutes / 60, minutes % 60);
        }

        /// <summary>時刻 (0 時からの分) が [begin, end) に入るか。日付をまたぐ範囲も扱います。</summary>
        private static bool IsWithin(int target, int begin, int end)
        {
            // Trying the target on the previous, same and next day covers ranges that spill up to
            // a day past either end.
            for (int day = -1; day <= 1; day++)
            {
                int shifted = target + day * MinutesPerDay;
                if (begin <= shifted && shifted < end)
                    return true;
            }
            return false;
        }
    }

    /// <summary>ダウンロードの禁止時間帯の規則です。</summary>
    public class DownloadSpecification : ScheduleSpecification
    {
        /// <inheritdoc/>
        protected override ScheduleRestriction Restriction => DomainContext.RestrictionSetting.Download;

        /// <summary>分析データ転送の時刻から決まる、ダウンロード開始時刻の初期値 (HH:mm) を返します。</summary>
        public string GetInitialDownloadTime(string scheduleTime)
        {
            return this.GetFirstAllowedTime(scheduleTime, minutes => true);
        }
    }

    /// <summary>バックアップの禁止時間帯の規則です。</summary>
    public class BackupSpecification : ScheduleSpecification
    {
        /// <inheritdoc/>
        protected override ScheduleRestriction Restriction => DomainContext.RestrictionSetting.Backup;

        /// <summary>
        /// 分析データ転送の時刻から決まる、バックアップ開始時刻の初期値 (HH:mm) を返します。
        /// ほかのシステムの毎日のバックアップと同じ時刻は避けます。
        /// </summary>
        public string GetInitialBackupTime(string scheduleTime, IEnumerable<SystemSetting> otherSettings)
        {
            // Only other systems with a daily backup switched on and a start time set take part;
            // each of those start times is reserved.
            var used = new HashSet<int>(otherSettings
                .Where(s => s.BackupSchedule.Daily.Use && !string.IsNullOrWhiteSpace(s.BackupSchedule.Daily.StartTime))
                .Select(s => ToMinutes(s.BackupSchedule.Daily.StartTime)));
            // A candidate minute is rejected if another system's daily backup already starts then.
            return this.GetFirstAllowedTime(scheduleTime, minutes => !used.Contains(minutes));
        }
    }
}
