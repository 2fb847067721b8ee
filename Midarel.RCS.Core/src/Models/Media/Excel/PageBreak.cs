/*
 * Page break kinds, numbered 0 to 2 in declaration order.
 */
namespace Midarel.RCS.Models.Media.Excel
{
    public enum PageBreak
    {
        None,

        Manual,

        Automatic,
    }
}
