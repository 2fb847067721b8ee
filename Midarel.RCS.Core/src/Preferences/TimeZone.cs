/*
 * The two time bands, InTime (0) and OutTime (1). Inside this namespace the bare name resolves
 * here, not to System.TimeZone.
 */
namespace Midarel.RCS.Preferences
{
    public enum TimeZone
    {
        InTime,

        OutTime,
    }
}
