/*
 * Vertical cell alignments. Default is -1, and Top through Distributed run 0 to 4.
 */
namespace Midarel.RCS.Models.Media.Excel
{
    public enum VerticalCellAlignment
    {
        Default = -1,

        Top,

        Center,

        Bottom,

        Justify,

        Distributed,
    }
}
