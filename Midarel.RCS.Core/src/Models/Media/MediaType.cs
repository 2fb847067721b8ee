/*
 * Output file formats for reports, numbered 0 to 3.
 */
namespace Midarel.RCS.Models.Media
{
    public enum MediaType
    {
        Csv,
        Excel,
        Pdf,
        Text,
    }
}
