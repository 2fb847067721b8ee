/*
 * Paper size codes: A3 is 8, A4 follows as 9, and A5 is 11.
 */
namespace Midarel.RCS.Models.Media.Pdf
{
    public enum PaperSize
    {
        A3 = 8,

        A4,
        
        A5 = 11,
    }
}
