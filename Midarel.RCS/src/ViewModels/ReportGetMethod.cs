/*
 * Two ways to get reports; Online, being zero, is the default value.
 */
namespace Midarel.RCS.ViewModels
{
    public enum ReportGetMethod
    {
        Online = 0,
        Offline = 1,
    }
}
