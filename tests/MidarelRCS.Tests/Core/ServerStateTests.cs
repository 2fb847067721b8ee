/*
 * Checks ServerStateToken's time rules for one SystemSetting. These cover the download and backup
 * prohibited windows around the schedule time and the fixed window across midnight. They also
 * cover the exact-minute automatic download and backup, and the single catch-up run after a manual
 * operation held the system. Every time is built by At in April 2024. The tests depend on the
 * shared DomainContext.RestrictionSetting that the constructor replaces.
 */
using System;
using Midarel.RCS;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Preferences;
using Xunit;

namespace MidarelRCS.Tests.Core
{
    [Collection("Core")]
    public class ServerStateTests
    {
        public ServerStateTests()
        {
            // The token reads its window widths from this shared restriction setting, so a fresh
            // default is installed before each test.
            DomainContext.RestrictionSetting = new RestrictionSetting();
        }

        private static DateTime At(int day, int hour, int minute)
        {
            // April 2024 fixes the weekdays and month length the backup test relies on: April 3 is
            // a Wednesday and April has 30 days.
            return new DateTime(2024, 4, day, hour, minute, 0);
        }

        [Fact]
        public void ProhibitedWindowSurroundsTheScheduleTimeAndMidnight()
        {
            var state = new ServerStateToken(new SystemSetting { ScheduleTime = "10:00" });

            // download: 30 minutes before and after the schedule time, end excluded
            Assert.False(state.IsDownloadProhibitedTime(At(1, 9, 29)));
            Assert.True(state.IsDownloadProhibitedTime(At(1, 9, 30)));
            Assert.True(state.IsDownloadProhibitedTime(At(1, 10, 29)));
            Assert.False(state.IsDownloadProhibitedTime(At(1, 10, 30)));
            // backup: 40 minutes
            Assert.True(state.IsBackupProhibitedTime(At(1, 10, 35)));
            Assert.False(state.IsBackupProhibitedTime(At(1, 10, 40)));
            // the fixed 23:30-00:30 window, across midnight
            Assert.True(state.IsProhibitedTime(At(1, 23, 45)));
            Assert.True(state.IsProhibitedTime(At(2, 0, 29)));
            Assert.False(state.IsProhibitedTime(At(2, 0, 30)));
            // 10:00 falls inside the 9:30–10:30 window, so even a manual download (false) is
            // refused; 12:00 lies outside every window and is allowed.
            Assert.False(state.IsDownloadable(At(1, 10, 0), false));
            Assert.True(state.IsDownloadable(At(1, 12, 0), false));
        }

        [Fact]
        public void AutomaticDownloadRunsAtItsMinuteAndAHeldRunFiresOnceAfterTheManualOperation()
        {
            var state = new ServerStateToken(new SystemSetting { ScheduleTime = "10:00", DownloadStartTime = "12:00" });

            // With true, the automatic download is allowed only in the minute of
            // DownloadStartTime: 12:00 passes and 12:01 fails.
            Assert.True(state.IsDownloadable(At(1, 12, 0), true));
            Assert.False(state.IsDownloadable(At(1, 12, 1), true));

            state.SetManuallyRunning(ExceptionEvaluation.NonStrict);
            // A manual operation holds the system, so both the automatic check and a manual check
            // (false) at 12:03 are refused.
            Assert.False(state.IsDownloadable(At(1, 12, 0), true));
            Assert.False(state.IsDownloadable(At(1, 12, 3), false));
            state.SetWaiting();
            // After SetWaiting, the run held over at 12:00 fires once at the next check, 12:05,
            // and a check at 12:06 no longer allows it.
            Assert.True(state.IsDownloadable(At(1, 12, 5), true));
            Assert.False(state.IsDownloadable(At(1, 12, 6), true));
        }

        /// <summary>
        /// The recommendation notifier looks at a system every minute; a run held over by a manual
        /// operation is left for the operation instructor to run.
        /// </summary>
        [Fact]
        public void AHeldRunIsLeftToRunWhenTheNotifierLooksFirst()
        {
            var setting = new SystemSetting { ScheduleTime = "10:00", DownloadStartTime = "12:00", AutoDownload = true, AutoBackup = true };
            // The daily backup at 03:00 and the download at 12:00 are both held over by the same
            // manual operation below.
            setting.BackupSchedule.Daily.Use = true;
            setting.BackupSchedule.Daily.StartTime = "03:00";
            var state = new ServerStateToken(setting);

            state.SetManuallyRunning(ExceptionEvaluation.NonStrict);
            Assert.False(state.IsBackable(At(1, 3, 0), true));
            Assert.False(state.IsDownloadable(At(1, 12, 0), true));
            state.SetWaiting();

            // ShouldNotifyBackup stays false for a held-over run, yet IsBackable still allows it.
            // The held run is left to the IsBackable/IsDownloadable path; it is not lost to the
            // notifier.
            Assert.False(state.ShouldNotifyBackup(At(1, 3, 5)));
            Assert.True(state.IsBackable(At(1, 3, 5), true));
            Assert.False(state.ShouldNotifyDownload(At(1, 12, 5)));
            Assert.True(state.IsDownloadable(At(1, 12, 5), true));
        }

        [Fact]
        public void WeeklyAndMonthlyBackupRunOnTheirDayOnly()
        {
            var weekly = new SystemSetting { ScheduleTime = "10:00" };
            weekly.BackupSchedule.Daily.Use = false;
            weekly.BackupSchedule.Weekly.Use = true;
            // Target holds the DayOfWeek value as an int, here Wednesday.
            weekly.BackupSchedule.Weekly.Target = (int)DayOfWeek.Wednesday;
            weekly.BackupSchedule.Weekly.StartTime = "03:00";
            var weeklyState = new ServerStateToken(weekly);
            Assert.True(weeklyState.IsBackable(At(3, 3, 0), true));   // 2024-04-03 is a Wednesday
            Assert.False(weeklyState.IsBackable(At(4, 3, 0), true));

            // a target day past the month's end runs on its last day
            var monthly = new SystemSetting { ScheduleTime = "10:00" };
            monthly.BackupSchedule.Daily.Use = false;
            monthly.BackupSchedule.Monthly.Use = true;
            monthly.BackupSchedule.Monthly.Target = 31;
            monthly.BackupSchedule.Monthly.StartTime = "03:00";
            var monthlyState = new ServerStateToken(monthly);
            // Target 31 is past April's last day, the 30th, so the backup runs on the 30th and not
            // on the 29th.
            Assert.True(monthlyState.IsBackable(At(30, 3, 0), true));
            Assert.False(monthlyState.IsBackable(At(29, 3, 0), true));
        }
    }
}
