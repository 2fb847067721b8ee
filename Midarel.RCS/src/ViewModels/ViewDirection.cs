/*
 * Two layout directions; Horizontal, being zero, is the default value.
 */
namespace Midarel.RCS.ViewModels
{
    public enum ViewDirection
    {
        Horizontal = 0,
        Vertical = 1,
    }
}
