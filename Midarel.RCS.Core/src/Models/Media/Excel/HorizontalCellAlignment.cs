/*
 * Horizontal cell alignments. Default is -1, and General through Distributed run 0 to 7.
 */
namespace Midarel.RCS.Models.Media.Excel
{
    public enum HorizontalCellAlignment
    {
        Default = -1,

        General,

        Left,

        Center,

        Right,

        Fill,

        Justify,

        CenterAcrossSelection,

        Distributed,
    }
}
