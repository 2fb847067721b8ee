/*
 * Cell fill patterns. Default is -1, and the rest run from 0 (None) to 18 (Gray6percent) by
 * position. The order does not follow gray level: Gray12percent and Gray6percent come last, at 17
 * and 18.
 */
namespace Midarel.RCS.Models.Media.Excel
{
    public enum FillPatternStyle
    {
        Default = -1,

        None,

        Solid,

        Gray50percent,

        Gray75percent,

        Gray25percent,

        HorizontalStripe,

        VerticalStripe,

        ReverseDiagonalStripe,

        DiagonalStripe,

        DiagonalCrosshatch,

        ThickDiagonalCrosshatch,

        ThinHorizontalStripe,

        ThinVerticalStripe,

        ThinReverseDiagonalStripe,

        ThinDiagonalStripe,

        ThinHorizontalCrosshatch,

        ThinDiagonalCrosshatch,

        Gray12percent,

        Gray6percent,
    }
}
