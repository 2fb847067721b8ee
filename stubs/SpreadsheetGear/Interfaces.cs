// Stand-in for SpreadsheetGear (commercial): the workbook interfaces the project's Excel code uses,
// implemented over ClosedXML in Workbook.cs, Range.cs and PageSetup.cs. Row and column indexes are 0-based.
using System.Collections.Generic;

namespace SpreadsheetGear
{
    /// <summary>A workbook (a ClosedXML XLWorkbook).</summary>
    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }

        void SaveAs(string filename, FileFormat fileFormat);

        void Close();
    }

    /// <summary>The worksheets of a workbook, by 0-based position or by name.</summary>
    public interface IWorksheets : IEnumerable<IWorksheet>
    {
        int Count { get; }

        IWorksheet this[int index] { get; }

        /// <summary>The sheet with this name (case-insensitive), or null when there is none.</summary>
        IWorksheet this[string name] { get; }

        /// <summary>Adds a sheet at the end with a default name ("SheetN").</summary>
        IWorksheet Add();
    }

    /// <summary>Something that <see cref="Drawing.Printing.WorkbookPrintDocument"/> can print.</summary>
    public interface IPrintable
    {
    }

    /// <summary>A worksheet (a ClosedXML IXLWorksheet).</summary>
    public interface IWorksheet : IPrintable
    {
        IWorkbook Workbook { get; }

        string Name { get; set; }

        /// <summary>0-based position in the workbook.</summary>
        int Index { get; }

        SheetVisibility Visible { get; set; }

        /// <summary>All cells: index with [row, column] (0-based) or an address ("A1", "B2:D4", "F:F", "3:5").</summary>
        IRange Cells { get; }

        /// <summary>The range of cells that hold a value or a format (A1 when the sheet is empty).</summary>
        IRange UsedRange { get; }

        IPageSetup PageSetup { get; }

        IShapes Shapes { get; }

        IHyperlinks Hyperlinks { get; }

        IHPageBreaks HPageBreaks { get; }

        IVPageBreaks VPageBreaks { get; }

        void Delete();

        /// <summary>Copies this sheet (cells, formats, page setup) and places the copy after <paramref name="sheet"/>; the copy gets a free name "Name (2)".</summary>
        IWorksheet CopyAfter(IWorksheet sheet);
    }

    /// <summary>A block of cells. Integer indexes are 0-based and relative to the range's top-left cell;
    /// string addresses are A1 references on the sheet.</summary>
    public interface IRange
    {
        IRange this[int row, int column] { get; }

        IRange this[int row1, int column1, int row2, int column2] { get; }

        IRange this[string address] { get; }

        IWorksheet Worksheet { get; }

        /// <summary>Absolute A1 address, such as "$A$1:$C$4".</summary>
        string Address { get; }

        /// <summary>0-based first row and column.</summary>
        int Row { get; }

        int Column { get; }

        int RowCount { get; }

        int ColumnCount { get; }

        /// <summary>The same cells taken as columns (ColumnWidth, Hidden and AutoFit act on columns).</summary>
        IRange Columns { get; }

        /// <summary>The same cells taken as rows (RowHeight, Hidden and AutoFit act on rows).</summary>
        IRange Rows { get; }

        IRange EntireColumn { get; }

        IRange EntireRow { get; }

        /// <summary>Value of the top-left cell (null, string, double, bool, DateTime or TimeSpan);
        /// setting writes every cell of the range.</summary>
        object Value { get; set; }

        /// <summary>Formatted text of the top-left cell, as shown.</summary>
        string Text { get; }

        string NumberFormat { get; set; }

        IFont Font { get; }

        IInterior Interior { get; }

        IBorders Borders { get; }

        HAlign HorizontalAlignment { get; set; }

        VAlign VerticalAlignment { get; set; }

        bool WrapText { get; set; }

        bool ShrinkToFit { get; set; }

        /// <summary>Width of the columns in characters (Excel's unit).</summary>
        double ColumnWidth { get; set; }

        /// <summary>Height of the rows in points.</summary>
        double RowHeight { get; set; }

        /// <summary>Hidden rows or columns; only on Rows/EntireRow or Columns/EntireColumn (or "F:F", "3:3" addresses).</summary>
        bool Hidden { get; set; }

        bool MergeCells { get; set; }

        /// <summary>Distance in points from the sheet's top-left corner (hidden rows and columns count 0).</summary>
        double Left { get; }

        double Top { get; }

        double Width { get; }

        double Height { get; }

        void Merge();

        /// <summary>Columns: widths to fit contents; rows: heights to fit contents; plain cells: both.</summary>
        void AutoFit();

        /// <summary>Copies values and formats to the cells starting at <paramref name="destination"/>'s top-left, on any sheet of the workbook.</summary>
        void Copy(IRange destination);
    }

    public interface IFont
    {
        string Name { get; set; }

        /// <summary>Size in points.</summary>
        double Size { get; set; }

        bool Bold { get; set; }

        System.Drawing.Color Color { get; set; }
    }

    public interface IInterior
    {
        /// <summary>Fill colour; setting it on an unfilled cell makes the fill solid.</summary>
        System.Drawing.Color Color { get; set; }

        /// <summary>Colour of the pattern's lines (patterns other than Solid).</summary>
        System.Drawing.Color PatternColor { get; set; }

        Pattern Pattern { get; set; }
    }

    public interface IBorders
    {
        IBorder this[BordersIndex index] { get; }
    }

    public interface IBorder
    {
        LineStyle LineStyle { get; set; }

        BorderWeight Weight { get; set; }

        System.Drawing.Color Color { get; set; }
    }

    /// <summary>Page setup of a sheet (ClosedXML IXLPageSetup).</summary>
    public interface IPageSetup
    {
        /// <summary>Margins in inches (the unit of the OOXML file and of the project's PDF path).</summary>
        double LeftMargin { get; set; }

        double TopMargin { get; set; }

        double RightMargin { get; set; }

        double BottomMargin { get; set; }

        /// <summary>Scale the print so it fits <see cref="FitToPagesWide"/> by <see cref="FitToPagesTall"/> pages (0 = no limit that way).</summary>
        bool FitToPages { get; set; }

        int FitToPagesWide { get; set; }

        int FitToPagesTall { get; set; }

        PaperSize PaperSize { get; set; }

        PageOrientation Orientation { get; set; }

        bool CenterHorizontally { get; set; }

        bool CenterVertically { get; set; }

        bool BlackAndWhite { get; set; }

        /// <summary>A1 address of the print area, or "" for the used range.</summary>
        string PrintArea { get; set; }
    }

    /// <summary>Pictures on a sheet.</summary>
    public interface IShapes
    {
        /// <summary>Adds a picture from a file at a position and size in points (see <see cref="IRange.Left"/>);
        /// width or height &lt;= 0 keeps the picture's own size.</summary>
        void AddPicture(string filename, double left, double top, double width, double height);

        /// <summary>Adds a picture from image file bytes (PNG, JPEG, BMP, GIF ...).</summary>
        void AddPicture(byte[] imageBytes, double left, double top, double width, double height);
    }

    public interface IHyperlinks
    {
        /// <summary>Links the top-left cell of <paramref name="anchor"/> to <paramref name="address"/> (a URL or file)
        /// or, when that is empty, to <paramref name="subAddress"/> (a place in the workbook, "Sheet2!A1").
        /// <paramref name="textToDisplay"/>, when not null, becomes the cell's value.</summary>
        void Add(IRange anchor, string address, string subAddress, string screenTip, string textToDisplay);
    }

    /// <summary>Manual horizontal page breaks.</summary>
    public interface IHPageBreaks
    {
        /// <summary>Starts a new page at the row of <paramref name="before"/>'s top-left cell.</summary>
        void Add(IRange before);
    }

    /// <summary>Manual vertical page breaks.</summary>
    public interface IVPageBreaks
    {
        /// <summary>Starts a new page at the column of <paramref name="before"/>'s top-left cell.</summary>
        void Add(IRange before);
    }
}
