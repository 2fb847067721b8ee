/*
 * Read-only limits: backup and download schedule restrictions, waiting, factory reset date, debug
 * log cap and drive type switch.
 */
using System;

namespace Midarel.RCS.Preferences
{
    public interface IRestrictionSetting
    {
        ScheduleRestriction Backup { get; }

        ScheduleRestriction Download { get; }

        WaitingSetting Waiting { get; }

        DateTime FactoryResetDate { get; }

        int DebugLogMaxCount { get; }

        bool IgnoreDriveType { get; }
    }
}
