/*
 * WhoType values for schedules: None is 0 and NoUse is 1.
 */
namespace Midarel.RCS.Models.Schedules
{
    public enum WhoType
    {
        None,

        NoUse,
    }
}
