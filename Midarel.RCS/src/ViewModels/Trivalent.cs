/*
 * Default is -1, so an uninitialized Trivalent holds False, not Default.
 */
namespace Midarel.RCS.ViewModels
{
    public enum Trivalent
    {
        Default = -1,
        False = 0,
        True = 1,
    }
}
