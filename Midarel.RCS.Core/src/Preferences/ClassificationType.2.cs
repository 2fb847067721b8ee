/*
 * Grouping levels, from Line at 4 down to Area at 1, with Unit at -1.
 */
namespace Midarel.RCS.Preferences
{
    public enum ClassificationType
    {
        None = 0,
        Line = 4,
        Floor = 3,
        Tenant = 2,
        Area = 1,
        Unit = -1,
    }
}
