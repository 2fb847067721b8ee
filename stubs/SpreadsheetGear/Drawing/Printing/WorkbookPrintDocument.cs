// Stand-in for SpreadsheetGear's sheet renderer (commercial): a plain PrintDocument that prints each
// worksheet's print area (or used range) simply: cell text, fills, borders, grid lines and pictures, paged by its PageSetup.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ClosedXML.Excel;

namespace SpreadsheetGear.Drawing.Printing
{
    using GdiColor = System.Drawing.Color;
    using GdiFont = System.Drawing.Font;
    using Graphics = System.Drawing.Graphics;
    using RectangleF = System.Drawing.RectangleF;
    using PrintEventArgs = System.Drawing.Printing.PrintEventArgs;
    using PrintPageEventArgs = System.Drawing.Printing.PrintPageEventArgs;
    using QueryPageSettingsEventArgs = System.Drawing.Printing.QueryPageSettingsEventArgs;

    /// <summary>
    /// Prints worksheets. Per sheet it honours the page setup (paper, orientation, margins in inches,
    /// fit-to-pages or scale, centering, black and white, manual page breaks, print area) and skips hidden
    /// rows and columns; pages run down, then across. Text is the cell's formatted value in its font,
    /// clipped to the cell (or spilling into empty cells on its right); no headers, footers or charts.
    /// </summary>
    public class WorkbookPrintDocument : System.Drawing.Printing.PrintDocument
    {
        private readonly List<IPrintable> printables;
        private int printableIndex;
        private SheetLayout layout;
        private int pageIndex;

        public WorkbookPrintDocument(IList<IPrintable> printables)
        {
            this.printables = new List<IPrintable>(printables ?? new IPrintable[0]);
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            printableIndex = 0;
            layout = null;
            pageIndex = 0;
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            var sheet = NextSheet();
            if (sheet == null)
                return;
            var setup = sheet.Sheet.PageSetup;
            var settings = e.PageSettings;
            try
            {
                // Other page setup settings are not read here, unlike SpreadsheetGear, which also
                // prints headers, footers and repeated title rows. Among them are the print
                // titles, so title rows are not repeated on later pages.
                settings.Landscape = setup.PageOrientation == XLPageOrientation.Landscape;
                settings.Margins = new System.Drawing.Printing.Margins(
                    Hundredths(setup.Margins.Left), Hundredths(setup.Margins.Right),
                    Hundredths(setup.Margins.Top), Hundredths(setup.Margins.Bottom));
                foreach (System.Drawing.Printing.PaperSize paper in settings.PrinterSettings.PaperSizes)
                {
                    if ((int)paper.Kind == (int)setup.PaperSize)
                    {
                        settings.PaperSize = paper;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // No printer (or a printer without this paper): keep the printer's settings.
            }
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            var sheet = NextSheet();
            if (sheet != null)
            {
                // On a printer Mono places text in points but lines in 1/100 inch: draw in points scaled to 1/100 inch.
                if (e.Graphics.PageUnit == System.Drawing.GraphicsUnit.Display && !(PrintController?.IsPreview ?? false))
                {
                    e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                }
                if (layout == null)
                    layout = new SheetLayout(sheet, e.MarginBounds.Width, e.MarginBounds.Height);
                layout.Draw(e.Graphics, e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height, pageIndex);
                pageIndex++;
                if (pageIndex >= layout.PageCount)
                {
                    printableIndex++;
                    layout = null;
                    pageIndex = 0;
                }
            }
            e.HasMorePages = NextSheet() != null;
        }

        /// <summary>The sheet being printed, skipping printables that are not visible sheets or have nothing to print.</summary>
        private Worksheet NextSheet()
        {
            while (printableIndex < printables.Count)
            {
                var sheet = printables[printableIndex] as Worksheet;
                if (sheet != null && sheet.Sheet.Visibility == XLWorksheetVisibility.Visible && SheetLayout.Area(sheet) != null)
                    return sheet;
                printableIndex++;
            }
            return null;
        }

        private static int Hundredths(double inches) => (int)Math.Round(inches * 100);

        /// <summary>Row/column sizes (in 1/100 inch, the PrintPage unit) and the page grid of one sheet.</summary>
        private sealed class SheetLayout
        {
            private readonly IXLWorksheet ws;
            private readonly List<int> cols = new List<int>();
            private readonly List<int> rows = new List<int>();
            private readonly Dictionary<int, float> colX = new Dictionary<int, float>();
            private readonly Dictionary<int, float> colW = new Dictionary<int, float>();
            private readonly Dictionary<int, float> rowY = new Dictionary<int, float>();
            private readonly Dictionary<int, float> rowH = new Dictionary<int, float>();
            private readonly List<KeyValuePair<int, int>> colGroups;
            private readonly List<KeyValuePair<int, int>> rowGroups;
            private readonly Dictionary<long, IXLRangeAddress> merged = new Dictionary<long, IXLRangeAddress>();
            private readonly float scale;
            private readonly bool blackAndWhite;

            internal SheetLayout(Worksheet sheet, float availableWidth, float availableHeight)
            {
                ws = sheet.Sheet;
                var area = Area(sheet);
                var setup = ws.PageSetup;
                blackAndWhite = setup.BlackAndWhite;
                int r1 = area.FirstAddress.RowNumber, c1 = area.FirstAddress.ColumnNumber;
                int r2 = area.LastAddress.RowNumber, c2 = area.LastAddress.ColumnNumber;
                float x = 0, y = 0;
                for (int c = c1; c <= c2; c++)
                {
                    var w = (float)(Units.ColumnPixels(ws, c) * 100 / 96);
                    if (w <= 0)
                        continue;
                    cols.Add(c);
                    colX[c] = x;
                    colW[c] = w;
                    x += w;
                }
                for (int r = r1; r <= r2; r++)
                {
                    var h = (float)(Units.RowPoints(ws, r) * 100 / 72);
                    if (h <= 0)
                        continue;
                    rows.Add(r);
                    rowY[r] = y;
                    rowH[r] = h;
                    y += h;
                }

                bool fit = setup.PagesWide > 0 || setup.PagesTall > 0;
                if (fit)
                {
                    double sx = setup.PagesWide > 0 && x > 0 ? availableWidth * setup.PagesWide / x : double.MaxValue;
                    double sy = setup.PagesTall > 0 && y > 0 ? availableHeight * setup.PagesTall / y : double.MaxValue;
                    scale = (float)Math.Min(1.0, Math.Min(sx, sy));
                }
                else
                {
                    scale = setup.Scale > 0 ? setup.Scale / 100f : 1f;
                }
                colGroups = Split(cols, colW, availableWidth / scale, fit ? new List<int>() : setup.ColumnBreaks);
                rowGroups = Split(rows, rowH, availableHeight / scale, fit ? new List<int>() : setup.RowBreaks);

                foreach (var range in ws.MergedRanges)
                    merged[Key(range.RangeAddress.FirstAddress.RowNumber, range.RangeAddress.FirstAddress.ColumnNumber)] = range.RangeAddress;
            }

            internal int PageCount => colGroups.Count * rowGroups.Count;

            /// <summary>The print area, or the used range, or null when the sheet has nothing to print.</summary>
            internal static IXLRangeAddress Area(Worksheet sheet)
            {
                // Only the first print area is used. Excel prints each area of a multi-area print
                // range on pages of its own, and areas after the first are ignored in this stub.
                var printArea = sheet.Sheet.PageSetup.PrintAreas.FirstOrDefault();
                if (printArea != null)
                    return printArea.RangeAddress;
                var used = sheet.Sheet.RangeUsed(XLCellsUsedOptions.All);
                return used == null ? null : used.RangeAddress;
            }

            /// <summary>Cuts the rows or columns into pages: at manual breaks (after a 1-based index) and where the page is full.</summary>
            private static List<KeyValuePair<int, int>> Split(List<int> items, Dictionary<int, float> size, float available, List<int> breaks)
            {
                var groups = new List<KeyValuePair<int, int>>();
                int start = 0;
                float used = 0;
                for (int i = 0; i < items.Count; i++)
                {
                    var s = size[items[i]];
                    if (i > start && (used + s > available + 0.01f || breaks.Contains(items[i] - 1)))
                    {
                        groups.Add(new KeyValuePair<int, int>(start, i - 1));
                        start = i;
                        used = 0;
                    }
                    used += s;
                }
                if (items.Count > 0)
                    groups.Add(new KeyValuePair<int, int>(start, items.Count - 1));
                return groups;
            }

            private static long Key(int row, int column) => (long)row << 20 | (uint)column;

            internal void Draw(Graphics g, float left, float top, float width, float height, int page)
            {
                // Page indexes always run down the row groups first, then across the column
                // groups. The sheet's page order setting is not read, whereas Excel and
                // SpreadsheetGear can print across, then down.
                var colGroup = colGroups[page / rowGroups.Count];
                var rowGroup = rowGroups[page % rowGroups.Count];
                var pageCols = cols.GetRange(colGroup.Key, colGroup.Value - colGroup.Key + 1);
                var pageRows = rows.GetRange(rowGroup.Key, rowGroup.Value - rowGroup.Key + 1);
                float x0 = colX[pageCols[0]], y0 = rowY[pageRows[0]];
                float contentW = colX[pageCols[pageCols.Count - 1]] + colW[pageCols[pageCols.Count - 1]] - x0;
                float contentH = rowY[pageRows[pageRows.Count - 1]] + rowH[pageRows[pageRows.Count - 1]] - y0;
                var setup = ws.PageSetup;
                float ox = left + (setup.CenterHorizontally ? Math.Max(0, (width - contentW * scale) / 2) : 0);
                float oy = top + (setup.CenterVertically ? Math.Max(0, (height - contentH * scale) / 2) : 0);

                var state = g.Save();
                var fonts = new Dictionary<string, GdiFont>();
                try
                {
                    g.TranslateTransform(ox, oy);
                    g.ScaleTransform(scale, scale);
                    g.TranslateTransform(-x0, -y0);
                    g.SetClip(new RectangleF(x0 - 2, y0 - 2, contentW + 4, contentH + 4));

                    // Cells covered by a merge (other than its top-left) draw no fill, grid or text.
                    var covered = new HashSet<long>();
                    foreach (var m in merged.Values)
                        for (int r = m.FirstAddress.RowNumber; r <= m.LastAddress.RowNumber; r++)
                            for (int c = m.FirstAddress.ColumnNumber; c <= m.LastAddress.ColumnNumber; c++)
                                if (r != m.FirstAddress.RowNumber || c != m.FirstAddress.ColumnNumber)
                                    covered.Add(Key(r, c));

                    using (var grid = new System.Drawing.Pen(GdiColor.LightGray, 0))
                    {
                        foreach (var r in pageRows)
                            foreach (var c in pageCols)
                            {
                                if (covered.Contains(Key(r, c)))
                                    continue;
                                var rect = CellRect(r, c);
                                var fill = ws.Cell(r, c).Style.Fill;
                                // Any fill pattern other than None is painted as one solid colour:
                                // the background colour, or else the pattern colour. The pattern
                                // itself, as Excel would print it, is not drawn.
                                if (!blackAndWhite && fill.PatternType != XLFillPatternValues.None)
                                {
                                    var color = Range.ToColor(fill.BackgroundColor, GdiColor.Empty);
                                    if (color.IsEmpty || color.A == 0)
                                        color = Range.ToColor(fill.PatternColor, GdiColor.Empty);
                                    if (!color.IsEmpty && color.A != 0)
                                        using (var brush = new System.Drawing.SolidBrush(color))
                                            g.FillRectangle(brush, rect);
                                }
                                // Light-gray grid lines are drawn around every cell that is not
                                // covered by a merge, whatever the sheet's print-gridlines
                                // setting. Excel and SpreadsheetGear print grid lines only when
                                // that setting is on.
                                g.DrawRectangle(grid, rect.X, rect.Y, rect.Width, rect.Height);
                            }
                    }

                    foreach (var r in pageRows)
                        foreach (var c in pageCols)
                            DrawBorders(g, r, c);

                    foreach (var r in pageRows)
                        foreach (var c in pageCols)
                            if (!covered.Contains(Key(r, c)))
                                DrawText(g, r, c, pageCols, covered, fonts);

                    DrawPictures(g, pageRows, pageCols);
                }
                finally
                {
                    foreach (var f in fonts.Values)
                        f.Dispose();
                    g.Restore(state);
                }
            }

            /// <summary>The cell's rectangle, or its merge's, in unscaled 1/100 inch from the area's corner.</summary>
            private RectangleF CellRect(int r, int c)
            {
                IXLRangeAddress m;
                int r2 = r, c2 = c;
                if (merged.TryGetValue(Key(r, c), out m))
                {
                    r2 = m.LastAddress.RowNumber;
                    c2 = m.LastAddress.ColumnNumber;
                }
                float w = 0, h = 0;
                for (int i = c; i <= c2; i++)
                    if (colW.ContainsKey(i)) w += colW[i];
                for (int i = r; i <= r2; i++)
                    if (rowH.ContainsKey(i)) h += rowH[i];
                return new RectangleF(colX[c], rowY[r], w, h);
            }

            private void DrawBorders(Graphics g, int r, int c)
            {
                var border = ws.Cell(r, c).Style.Border;
                float x = colX[c], y = rowY[r], w = colW[c], h = rowH[r];
                IXLRangeAddress m = null;
                foreach (var candidate in merged.Values)
                    if (r >= candidate.FirstAddress.RowNumber && r <= candidate.LastAddress.RowNumber
                        && c >= candidate.FirstAddress.ColumnNumber && c <= candidate.LastAddress.ColumnNumber)
                        m = candidate;
                // Sides inside a merge are not drawn.
                if (m == null || c == m.FirstAddress.ColumnNumber)
                    Line(g, border.LeftBorder, border.LeftBorderColor, x, y, x, y + h);
                if (m == null || c == m.LastAddress.ColumnNumber)
                    Line(g, border.RightBorder, border.RightBorderColor, x + w, y, x + w, y + h);
                if (m == null || r == m.FirstAddress.RowNumber)
                    Line(g, border.TopBorder, border.TopBorderColor, x, y, x + w, y);
                if (m == null || r == m.LastAddress.RowNumber)
                    Line(g, border.BottomBorder, border.BottomBorderColor, x, y + h, x + w, y + h);
                if (m == null)
                {
                    if (border.DiagonalDown)
                        Line(g, border.DiagonalBorder, border.DiagonalBorderColor, x, y, x + w, y + h);
                    if (border.DiagonalUp)
                        Line(g, border.DiagonalBorder, border.DiagonalBorderColor, x, y + h, x + w, y);
                }
            }

            private void Line(Graphics g, XLBorderStyleValues style, XLColor color, float x1, float y1, float x2, float y2)
            {
                if (style == XLBorderStyleValues.None)
                    return;
                var weight = Border.Split(style);
                float width = weight.Value == BorderWeight.Thick ? 3f : weight.Value == BorderWeight.Medium ? 2f : 1f;
                var gdiColor = blackAndWhite ? GdiColor.Black : Range.ToColor(color, GdiColor.Black);
                using (var pen = new System.Drawing.Pen(gdiColor, width))
                {
                    switch (weight.Key)
                    {
                        case LineStyle.Dash: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                        case LineStyle.Dot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                        case LineStyle.DashDot:
                        case LineStyle.SlantDashDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                        case LineStyle.DashDotDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
                    }
                    if (weight.Value == BorderWeight.Hairline)
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawLine(pen, x1, y1, x2, y2);
                }
            }

            private void DrawText(Graphics g, int r, int c, List<int> pageCols, HashSet<long> covered, Dictionary<string, GdiFont> fonts)
            {
                var cell = ws.Cell(r, c);
                if (cell.Value.IsBlank)
                    return;
                string text;
                try
                {
                    text = cell.GetFormattedString(CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    text = cell.Value.ToString(CultureInfo.CurrentCulture);
                }
                if (string.IsNullOrEmpty(text))
                    return;

                var style = cell.Style;
                var rect = CellRect(r, c);
                bool wrap = style.Alignment.WrapText;
                var horizontal = style.Alignment.Horizontal;
                if (horizontal == XLAlignmentHorizontalValues.General)
                {
                    horizontal = cell.Value.IsText ? XLAlignmentHorizontalValues.Left
                        : cell.Value.IsBoolean || cell.Value.IsError ? XLAlignmentHorizontalValues.Center
                        : XLAlignmentHorizontalValues.Right;
                }

                var font = GetFont(fonts, style.Font.FontName, style.Font.FontSize, style.Font.Bold, style.Font.Italic,
                    style.Font.Underline != XLFontUnderlineValues.None, style.Font.Strikethrough);
                if (style.Alignment.ShrinkToFit && !wrap)
                {
                    var measured = g.MeasureString(text, font).Width;
                    if (measured > rect.Width - 4 && measured > 0)
                        font = GetFont(fonts, style.Font.FontName, Math.Max(1, style.Font.FontSize * (rect.Width - 4) / measured),
                            style.Font.Bold, style.Font.Italic, style.Font.Underline != XLFontUnderlineValues.None, style.Font.Strikethrough);
                }
                else if (!wrap && horizontal == XLAlignmentHorizontalValues.Left && !merged.ContainsKey(Key(r, c)))
                {
                    // Left-aligned text spills into the empty cells on its right, as in Excel.
                    var needed = g.MeasureString(text, font).Width + 4;
                    int index = pageCols.IndexOf(c) + 1;
                    while (rect.Width < needed && index < pageCols.Count)
                    {
                        var next = pageCols[index++];
                        if (!ws.Cell(r, next).Value.IsBlank || covered.Contains(Key(r, next)) || merged.ContainsKey(Key(r, next)))
                            break;
                        rect.Width += colW[next];
                    }
                }

                // Text that is too wide is clipped to its cell, or to the empty cells it spills
                // into. Excel shows a number that does not fit its column as "#" signs instead of
                // clipping it.
                using (var format = new System.Drawing.StringFormat())
                {
                    format.Alignment = horizontal == XLAlignmentHorizontalValues.Right ? System.Drawing.StringAlignment.Far
                        : horizontal == XLAlignmentHorizontalValues.Center || horizontal == XLAlignmentHorizontalValues.CenterContinuous
                            ? System.Drawing.StringAlignment.Center
                        : System.Drawing.StringAlignment.Near;
                    var vertical = style.Alignment.Vertical;
                    format.LineAlignment = vertical == XLAlignmentVerticalValues.Top ? System.Drawing.StringAlignment.Near
                        : vertical == XLAlignmentVerticalValues.Center ? System.Drawing.StringAlignment.Center
                        : System.Drawing.StringAlignment.Far;
                    if (!wrap)
                        format.FormatFlags |= System.Drawing.StringFormatFlags.NoWrap;
                    format.Trimming = System.Drawing.StringTrimming.None;
                    var color = blackAndWhite ? GdiColor.Black : Range.ToColor(style.Font.FontColor, GdiColor.Black);
                    using (var brush = new System.Drawing.SolidBrush(color))
                        g.DrawString(text, font, brush, new RectangleF(rect.X + 2, rect.Y + 1, Math.Max(1, rect.Width - 4), Math.Max(1, rect.Height - 2)), format);
                }
            }

            private static GdiFont GetFont(Dictionary<string, GdiFont> fonts, string name, double size, bool bold, bool italic, bool underline, bool strikeout)
            {
                var key = string.Join("|", name, size.ToString(CultureInfo.InvariantCulture), bold, italic, underline, strikeout);
                GdiFont font;
                if (!fonts.TryGetValue(key, out font))
                {
                    var fontStyle = System.Drawing.FontStyle.Regular;
                    if (bold) fontStyle |= System.Drawing.FontStyle.Bold;
                    if (italic) fontStyle |= System.Drawing.FontStyle.Italic;
                    if (underline) fontStyle |= System.Drawing.FontStyle.Underline;
                    if (strikeout) fontStyle |= System.Drawing.FontStyle.Strikeout;
                    var emSize = (float)(size > 0 ? size : 11);
                    try
                    {
                        font = new GdiFont(string.IsNullOrEmpty(name) ? "Calibri" : name, emSize, fontStyle, System.Drawing.GraphicsUnit.Point);
                    }
                    catch (ArgumentException)
                    {
                        font = new GdiFont(System.Drawing.FontFamily.GenericSansSerif, emSize, fontStyle, System.Drawing.GraphicsUnit.Point);
                    }
                    fonts.Add(key, font);
                }
                return font;
            }

            /// <summary>Pictures whose top-left corner falls on this page, at their size.</summary>
            private void DrawPictures(Graphics g, List<int> pageRows, List<int> pageCols)
            {
                foreach (var picture in ws.Pictures)
                {
                    try
                    {
                        var cell = picture.TopLeftCell;
                        int r = cell.Address.RowNumber, c = cell.Address.ColumnNumber;
                        if (!pageRows.Contains(r) || !pageCols.Contains(c))
                            continue;
                        var offset = picture.GetOffset(ClosedXML.Excel.Drawings.XLMarkerPosition.TopLeft);
                        var stream = picture.ImageStream;
                        stream.Position = 0;
                        using (var image = System.Drawing.Image.FromStream(stream))
                        {
                            g.DrawImage(image, colX[c] + offset.X * 100f / 96, rowY[r] + offset.Y * 100f / 96,
                                picture.Width * 100f / 96, picture.Height * 100f / 96);
                        }
                    }
                    catch (Exception)
                    {
                        // A picture that GDI+ cannot read is left out.
                    }
                }
            }
        }
    }
}
