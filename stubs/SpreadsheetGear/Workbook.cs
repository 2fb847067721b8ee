// Stand-in for SpreadsheetGear (commercial): Factory, workbook, worksheets, pictures, links and page breaks,
// each handing on to a ClosedXML XLWorkbook / IXLWorksheet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace SpreadsheetGear
{
    /// <summary>Opens and creates workbooks.</summary>
    public static class Factory
    {
        /// <summary>A new workbook with one empty sheet, "Sheet1".</summary>
        public static IWorkbook GetWorkbook()
        {
            var book = new XLWorkbook();
            book.Worksheets.Add("Sheet1");
            return new Workbook(book);
        }

        /// <summary>Opens an .xlsx/.xlsm file (a template or a saved report).</summary>
        public static IWorkbook GetWorkbook(string filename)
        {
            return new Workbook(new XLWorkbook(filename));
        }
    }

    internal sealed class Workbook : IWorkbook
    {
        private readonly Dictionary<IXLWorksheet, Worksheet> sheets = new Dictionary<IXLWorksheet, Worksheet>();

        internal Workbook(XLWorkbook book)
        {
            Book = book;
            Worksheets = new Worksheets(this);
        }

        internal XLWorkbook Book { get; private set; }

        public IWorksheets Worksheets { get; }

        /// <summary>One wrapper per ClosedXML sheet, so the same IWorksheet comes back every time.</summary>
        internal Worksheet Wrap(IXLWorksheet sheet)
        {
            if (sheet == null)
                return null;
            Worksheet result;
            if (!sheets.TryGetValue(sheet, out result))
            {
                result = new Worksheet(this, sheet);
                sheets.Add(sheet, result);
            }
            return result;
        }

        public void SaveAs(string filename, FileFormat fileFormat)
        {
            // The fileFormat argument is ignored in this stub, and ClosedXML writes an Open XML
            // workbook, unlike SpreadsheetGear, which saves in the format it is given.
            Book.SaveAs(filename);
        }

        public void Close()
        {
            Book.Dispose();
        }
    }

    internal sealed class Worksheets : IWorksheets
    {
        private readonly Workbook book;

        internal Worksheets(Workbook book)
        {
            this.book = book;
        }

        public int Count => book.Book.Worksheets.Count;

        public IWorksheet this[int index] => book.Wrap(book.Book.Worksheets.Worksheet(index + 1));

        public IWorksheet this[string name]
        {
            get
            {
                IXLWorksheet sheet;
                return book.Book.Worksheets.TryGetWorksheet(name, out sheet) ? book.Wrap(sheet) : null;
            }
        }

        public IWorksheet Add()
        {
            return book.Wrap(book.Book.Worksheets.Add());
        }

        public IEnumerator<IWorksheet> GetEnumerator()
        {
            // In sheet order: ClosedXML enumerates its sheets in the order it keeps them, not by position.
            return book.Book.Worksheets.OrderBy(s => s.Position).Select(s => (IWorksheet)book.Wrap(s)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal sealed class Worksheet : IWorksheet, IShapes, IHyperlinks, IHPageBreaks, IVPageBreaks
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        private readonly Workbook book;

        internal Worksheet(Workbook book, IXLWorksheet sheet)
        {
            this.book = book;
            Sheet = sheet;
        }

        internal IXLWorksheet Sheet { get; }

        public IWorkbook Workbook => book;

        public string Name
        {
            get { return Sheet.Name; }
            set { Sheet.Name = value; }
        }

        public int Index => Sheet.Position - 1;

        public SheetVisibility Visible
        {
            get
            {
                switch (Sheet.Visibility)
                {
                    case XLWorksheetVisibility.Hidden: return SheetVisibility.Hidden;
                    case XLWorksheetVisibility.VeryHidden: return SheetVisibility.VeryHidden;
                    default: return SheetVisibility.Visible;
                }
            }
            set
            {
                Sheet.Visibility = value == SheetVisibility.Hidden ? XLWorksheetVisibility.Hidden
                    : value == SheetVisibility.VeryHidden ? XLWorksheetVisibility.VeryHidden
                    : XLWorksheetVisibility.Visible;
            }
        }

        public IRange Cells => new Range(this, Sheet.Range(1, 1, MaxRows, MaxColumns), RangeKind.Cells);

        public IRange UsedRange
        {
            get
            {
                var used = Sheet.RangeUsed(XLCellsUsedOptions.All) ?? Sheet.Range(1, 1, 1, 1);
                return new Range(this, used, RangeKind.Cells);
            }
        }

        public IPageSetup PageSetup => new PageSetup(Sheet.PageSetup);

        public IShapes Shapes => this;

        public IHyperlinks Hyperlinks => this;

        public IHPageBreaks HPageBreaks => this;

        public IVPageBreaks VPageBreaks => this;

        public void Delete()
        {
            Sheet.Delete();
        }

        public IWorksheet CopyAfter(IWorksheet sheet)
        {
            var baseName = Name.Length > 25 ? Name.Substring(0, 25) : Name;
            string name;
            int n = 2;
            do
            {
                name = baseName + " (" + n++ + ")";
            } while (Sheet.Workbook.Worksheets.Contains(name));
            return book.Wrap(Sheet.CopyTo(name, sheet.Index + 2));
        }

        // IShapes

        void IShapes.AddPicture(string filename, double left, double top, double width, double height)
        {
            ((IShapes)this).AddPicture(File.ReadAllBytes(filename), left, top, width, height);
        }

        void IShapes.AddPicture(byte[] imageBytes, double left, double top, double width, double height)
        {
            var picture = Sheet.AddPicture(new MemoryStream(imageBytes));
            int column = 1, row = 1;
            double x = Units.PointsToPixels(left), y = top;
            // Walk right and down to the cell that holds the point, then keep the rest as offset.
            while (column < MaxColumns && x >= Units.ColumnPixels(Sheet, column))
                x -= Units.ColumnPixels(Sheet, column++);
            while (row < MaxRows && y >= Units.RowPoints(Sheet, row))
                y -= Units.RowPoints(Sheet, row++);
            picture.MoveTo(Sheet.Cell(row, column), (int)Math.Round(x), (int)Math.Round(Units.PointsToPixels(y)));
            if (width > 0 && height > 0)
                picture.WithSize((int)Math.Round(Units.PointsToPixels(width)), (int)Math.Round(Units.PointsToPixels(height)));
        }

        // IHyperlinks

        void IHyperlinks.Add(IRange anchor, string address, string subAddress, string screenTip, string textToDisplay)
        {
            var r = (Range)anchor;
            var cell = Sheet.Cell(r.XlRange.RangeAddress.FirstAddress.RowNumber, r.XlRange.RangeAddress.FirstAddress.ColumnNumber);
            XLHyperlink link;
            Uri uri;
            if (!string.IsNullOrEmpty(address))
            {
                link = Uri.TryCreate(address, UriKind.RelativeOrAbsolute, out uri)
                    ? new XLHyperlink(uri, screenTip ?? string.Empty)
                    : new XLHyperlink(address, screenTip ?? string.Empty);
            }
            else
            {
                link = new XLHyperlink(subAddress ?? string.Empty, screenTip ?? string.Empty);
            }
            if (textToDisplay != null)
                cell.Value = textToDisplay;
            else if (cell.Value.IsBlank)
                cell.Value = string.IsNullOrEmpty(address) ? subAddress : address;
            cell.SetHyperlink(link);
        }

        // IHPageBreaks / IVPageBreaks: ClosedXML stores a break "after" a 1-based row/column,
        // which is the 0-based index of the row/column that starts the new page.

        void IHPageBreaks.Add(IRange before)
        {
            if (before.Row > 0 && !Sheet.PageSetup.RowBreaks.Contains(before.Row))
                Sheet.PageSetup.AddHorizontalPageBreak(before.Row);
        }

        void IVPageBreaks.Add(IRange before)
        {
            if (before.Column > 0 && !Sheet.PageSetup.ColumnBreaks.Contains(before.Column))
                Sheet.PageSetup.AddVerticalPageBreak(before.Column);
        }

        public override string ToString() => Name;
    }

    /// <summary>Excel's size units: column widths in characters of the default font (7 px digits + 5 px padding at 96 dpi), row heights in points.</summary>
    internal static class Units
    {
        internal static double PointsToPixels(double points) => points * 96.0 / 72.0;

        internal static double ColumnPixels(IXLWorksheet sheet, int column)
        {
            var col = sheet.Column(column);
            if (col.IsHidden || col.Width <= 0)
                return 0;
            return Math.Truncate(col.Width * 7 + 5);
        }

        internal static double ColumnPoints(IXLWorksheet sheet, int column) => ColumnPixels(sheet, column) * 72.0 / 96.0;

        internal static double RowPoints(IXLWorksheet sheet, int row)
        {
            var r = sheet.Row(row);
            return r.IsHidden ? 0 : r.Height;
        }
    }
}
