/*
 * Page setup for printing a sheet: margins as doubles, a page count across and down, paper size
 * and orientation as ints, and centering.
 */
namespace Midarel.RCS.Models.Media.Excel
{
    public interface IExcelPrintOptions
    {
        void SetPrintMargins(double left, double top, double right, double bottom);

        void SetMaxPages(int horizontally, int vertically);

        void SetPaperSizes(int paperSize);

        void SetOrientation(int pageOrientation);

        void SetCentering(bool centerHorizontally, bool centerVertically);
    }
}
