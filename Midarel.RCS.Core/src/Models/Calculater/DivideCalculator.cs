/*
 * Selectors for the divide calculation: sheet display, device set, range and time band. Each is
 * numbered from 1, so 0 names no member, and OverTime is 4 rather than 3.
 */
using System.Diagnostics.CodeAnalysis;

namespace Midarel.RCS.Models.Calculater
{
    public enum DisplaySheet
    {
        OnDisplay = 1,
        OffDisplay
    }
    public enum DivideDevice
    {
        AllDevice = 1,
        Indoor,
        Outdoor
    }
    public enum DivideRange
    {
        RangeSystem = 1,
        RangeAll
    }
    public enum DivideTime
    {
        AllTime = 1,
        InTime,
        OverTime = 4
    }
}
