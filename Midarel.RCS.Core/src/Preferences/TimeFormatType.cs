/*
 * How operation time is shown: hours, hours and minutes, or minutes.
 */
namespace Midarel.RCS.Preferences
{
    public enum TimeFormatType
    {
        None,

        Hour,

        HourAndMinute,

        Minute,
    }
}
