/*
 * Individual is 1 and Summary is 2; Accumulate aliases Summary.
 */
namespace Midarel.RCS.Preferences
{
    public enum PowerMeterCalculation
    {
        Individual = 1,

        Summary,

        Accumulate = Summary,
    }
}
