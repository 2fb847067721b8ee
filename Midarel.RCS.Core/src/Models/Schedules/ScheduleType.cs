/*
 * Schedule kinds; ChargeMasterSchedule is the only one besides None.
 */
namespace Midarel.RCS.Models.Schedules
{
    public enum ScheduleType
    {
        None,

        ChargeMasterSchedule,
    }
}
