/*
 * Border positions for a cell range: two diagonals, four edges, inside lines and an outer frame.
 */
namespace Midarel.RCS.Models.Media.Excel
{
    public enum BorderLineIndex
    {
        DiagonalDown,

        DiagonalUp,

        EdgeBottom,

        EdgeLeft,

        EdgeRight,

        EdgeTop,

        InsideHorizontal,

        InsideVertical,

        OuterFrame,
    }
}
