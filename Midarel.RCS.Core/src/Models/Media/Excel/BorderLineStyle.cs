/*
 * Border line styles. Default is -1, so None through SlantedDashDot take 0 to 13 in declaration
 * order.
 */
namespace Midarel.RCS.Models.Media.Excel
{
    public enum BorderLineStyle
    {
        Default = -1,

        None,

        Thin,

        Medium,

        Dashed,

        Dotted,

        Thick,

        Double,

        Hair,

        MediumDashed,

        DashDot,

        MediumDashDot,

        DashDotDot,

        MediumDashDotDot,

        SlantedDashDot,
    }
}
