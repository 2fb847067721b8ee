/*
 * Page orientation: Landscape is 0 and Portrate is 1.
 */
namespace Midarel.RCS.Models.Media.Excel
{
    public enum PageOrientation
    {
        Landscape,

        Portrate,
    }
}
