// Stand-in for Infragistics.Documents.Reports (PDF report writer): turns the report (sections, grids, cells) into a
// MigraDoc document (Section/Table/Row/Cell, MergeRight/MergeDown, Borders, Paragraph, Image) and renders it as PDF.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using MD = MigraDoc.DocumentObjectModel;
using MDT = MigraDoc.DocumentObjectModel.Tables;

namespace Infragistics.Documents.Reports.Report
{
    internal static class PdfPublisher
    {
        /// <summary>
        /// Every border line comes out 0.75 pt wide whatever the pen it is made from, whereas the
        /// Infragistics report writer draws a border with the width of its pen.
        /// </summary>
        private const double BorderWidth = 0.75;
        private const double DefaultFontSize = 10;

        internal static void Publish(Report report, string path)
        {
            InstalledFontResolver.Install();
            var document = new MD.Document();
            MD.Style normal = document.Styles[MD.StyleNames.Normal];
            normal.Font.Name = InstalledFontResolver.DefaultFamily;
            normal.Font.Size = DefaultFontSize;
            foreach (SectionImpl section in report.Sections)
            {
                AddSection(document, section);
            }
            if (document.Sections.Count == 0)
            {
                document.AddSection();
            }
            var renderer = new PdfDocumentRenderer { Document = document };
            renderer.RenderDocument();
            // PDFsharp's font subset keeps only the direct parts of a composite glyph: a letter built on a composite
            // (Greek Ό on Ο, itself built on O) would lose its base, so the base letters of each text join its font's subset.
            var contents = report.Sections.SelectMany(s => s.Grids).SelectMany(g => g.Rows).SelectMany(r => r.Cells)
                .SelectMany(c => c.Elements.OfType<TextImpl>()).SelectMany(t => t.Contents);
            foreach (KeyValuePair<string, Style> content in contents)
            {
                Font font = content.Value != null ? content.Value.Font : null;
                foreach (KeyValuePair<string, string> piece in InstalledFontResolver.Pieces(font != null ? font.Name : null, content.Key))
                {
                    string bases = piece.Value.Normalize(NormalizationForm.FormD);
                    if (bases != piece.Value)
                    {
                        renderer.PdfDocument.AddCharacters(new XFont(piece.Key ?? InstalledFontResolver.DefaultFamily, DefaultFontSize,
                            font != null && font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode)), bases);
                    }
                }
            }
            renderer.PdfDocument.Save(path);
        }

        private static MD.Unit Pt(double value) => MD.Unit.FromPoint(value);

        private static void AddSection(MD.Document document, SectionImpl section)
        {
            MD.Section target = document.AddSection();
            float width = section.PageSize.Width;
            float height = section.PageSize.Height;
            if (section.PageOrientation == PageOrientation.Landscape)
            {
                float longSide = Math.Max(width, height);
                height = Math.Min(width, height);
                width = longSide;
            }
            Paddings paddings = section.PagePaddings;
            MD.PageSetup setup = target.PageSetup;
            setup.PageWidth = Pt(width);
            setup.PageHeight = Pt(height);
            setup.LeftMargin = Pt(paddings.Left);
            setup.RightMargin = Pt(paddings.Right);
            setup.TopMargin = Pt(paddings.Top);
            setup.BottomMargin = Pt(paddings.Bottom);
            double contentWidth = width - paddings.Left - paddings.Right;
            foreach (GridImpl grid in section.Grids)
            {
                AddTable(target, grid, contentWidth);
            }
        }

        private static void AddTable(MD.Section target, GridImpl grid, double contentWidth)
        {
            int columnCount = grid.Columns.Count;
            int rowCount = grid.Rows.Count;
            if (columnCount == 0 || rowCount == 0)
            {
                return;
            }
            MDT.Table table = target.AddTable();
            table.LeftPadding = table.RightPadding = table.TopPadding = table.BottomPadding = Pt(0);

            // Fixed columns keep their width; MaxWidth columns share what is left of the page.
            double fixedSum = grid.Columns.Select(c => c.Width).OfType<FixedWidth>().Sum(w => (double)w.Value);
            int maxCount = grid.Columns.Count(c => !(c.Width is FixedWidth));
            double maxWidth = maxCount == 0 ? 0 : Math.Max((contentWidth - fixedSum) / maxCount, 1);
            foreach (ColumnImpl column in grid.Columns)
            {
                var fixedWidth = column.Width as FixedWidth;
                table.AddColumn(Pt(fixedWidth != null ? Math.Max(fixedWidth.Value, 0.1) : maxWidth));
            }

            var rows = new List<MDT.Row>();
            for (int r = 0; r < rowCount; r++)
            {
                rows.Add(table.AddRow());
            }

            // Each cell goes into the next column that no earlier span covers.
            var covered = new bool[rowCount, columnCount];
            for (int r = 0; r < rowCount; r++)
            {
                int c = 0;
                foreach (CellImpl cell in grid.Rows[r].Cells)
                {
                    while (c < columnCount && covered[r, c])
                    {
                        c++;
                    }
                    if (c >= columnCount)
                    {
                        break;
                    }
                    int colSpan = 1;
                    while (colSpan < cell.ColSpan && c + colSpan < columnCount && !covered[r, c + colSpan])
                    {
                        colSpan++;
                    }
                    int rowSpan = 1;
                    while (rowSpan < cell.RowSpan && r + rowSpan < rowCount
                           && !Enumerable.Range(c, colSpan).Any(cc => covered[r + rowSpan, cc]))
                    {
                        rowSpan++;
                    }
                    for (int rr = r; rr < r + rowSpan; rr++)
                    {
                        for (int cc = c; cc < c + colSpan; cc++)
                        {
                            covered[rr, cc] = true;
                        }
                    }
                    MDT.Cell target2 = rows[r].Cells[c];
                    target2.MergeRight = colSpan - 1;
                    target2.MergeDown = rowSpan - 1;
                    FillCell(target2, cell);
                    c += colSpan;
                }
            }
        }

        private static void FillCell(MDT.Cell target, CellImpl cell)
        {
            Alignment vertical = cell.Alignment.VerticalSet
                ? cell.Alignment.Vertical
                : cell.Elements.OfType<TextImpl>().Where(t => t.Alignment != null).Select(t => t.Alignment.Vertical).FirstOrDefault();
            target.VerticalAlignment = vertical == Alignment.Bottom ? MDT.VerticalAlignment.Bottom
                : vertical == Alignment.Middle || vertical == Alignment.Center ? MDT.VerticalAlignment.Center
                : MDT.VerticalAlignment.Top;

            SetBorder(target.Borders.Left, cell.Borders.Left);
            SetBorder(target.Borders.Top, cell.Borders.Top);
            SetBorder(target.Borders.Right, cell.Borders.Right);
            SetBorder(target.Borders.Bottom, cell.Borders.Bottom);

            Paddings paddings = cell.Paddings ?? new Paddings(0, 0);
            target.Format.LeftIndent = Pt(paddings.Left);
            target.Format.RightIndent = Pt(paddings.Right);

            var paragraphs = new List<MD.Paragraph>();
            foreach (object element in cell.Elements)
            {
                var text = element as TextImpl;
                var image = element as ImageImpl;
                var gap = element as GapImpl;
                if (text != null)
                {
                    paragraphs.Add(AddText(target, text));
                }
                else if (image != null)
                {
                    paragraphs.Add(AddImage(target, image, paddings));
                }
                else if (gap != null && gap.Height is FixedHeight)
                {
                    MD.Paragraph paragraph = target.AddParagraph();
                    paragraph.Format.LineSpacingRule = MD.LineSpacingRule.Exactly;
                    paragraph.Format.LineSpacing = Pt(((FixedHeight)gap.Height).Value);
                    paragraphs.Add(paragraph);
                }
            }
            if (paragraphs.Count > 0)
            {
                MD.Paragraph first = paragraphs[0];
                first.Format.SpaceBefore = Pt(first.Format.SpaceBefore.Point + paddings.Top);
                MD.Paragraph last = paragraphs[paragraphs.Count - 1];
                last.Format.SpaceAfter = Pt(last.Format.SpaceAfter.Point + paddings.Bottom);
            }
        }

        private static MD.Paragraph AddText(MDT.Cell target, TextImpl text)
        {
            MD.Paragraph paragraph = target.AddParagraph();
            Alignment horizontal = text.Alignment != null ? text.Alignment.Horizontal : Alignment.Left;
            paragraph.Format.Alignment = horizontal == Alignment.Right ? MD.ParagraphAlignment.Right
                : horizontal == Alignment.Center || horizontal == Alignment.Middle ? MD.ParagraphAlignment.Center
                : MD.ParagraphAlignment.Left;
            foreach (KeyValuePair<string, Style> content in text.Contents)
            {
                MD.FormattedText run = paragraph.AddFormattedText();
                Style style = content.Value;
                string family = style != null && style.Font != null ? style.Font.Name : null;
                if (style != null && style.Font != null)
                {
                    run.Font.Name = style.Font.Name;
                    run.Font.Size = style.Font.Size > 0 ? style.Font.Size : DefaultFontSize;
                    run.Font.Bold = style.Font.Bold;
                }
                var brush = style?.Brush as SolidColorBrush;
                if (brush != null)
                {
                    run.Font.Color = ToColor(brush.Color);
                }
                string[] lines = (content.Key ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    if (i > 0)
                    {
                        run.AddLineBreak();
                    }
                    // The text goes to one installed font that has all of its characters, or piece by piece (Pieces).
                    foreach (KeyValuePair<string, string> piece in InstalledFontResolver.Pieces(family, lines[i]))
                    {
                        run.AddFormattedText(piece.Value).Font.Name = piece.Key;
                    }
                }
            }
            return paragraph;
        }

        private static MD.Paragraph AddImage(MDT.Cell target, ImageImpl image, Paddings paddings)
        {
            MD.Paragraph paragraph = target.AddParagraph();
            float margin = image.Margins.All;
            paragraph.Format.SpaceBefore = Pt(margin);
            paragraph.Format.SpaceAfter = Pt(margin);
            paragraph.Format.LeftIndent = Pt(paddings.Left + margin);
            paragraph.Format.RightIndent = Pt(paddings.Right + margin);
            paragraph.Format.Alignment = MD.ParagraphAlignment.Left;
            MigraDoc.DocumentObjectModel.Shapes.Image shape =
                paragraph.AddImage("base64:" + Convert.ToBase64String(image.Image.PngBytes));
            shape.LockAspectRatio = image.KeepRatio;
            // One unit throughout: a pixel of the picture is a point on the page.
            var fixedWidth = image.Width as FixedWidth;
            shape.Width = Pt(fixedWidth != null ? fixedWidth.Value : image.Image.PixelWidth);
            if (!image.KeepRatio)
            {
                shape.Height = Pt(image.Image.PixelHeight);
            }
            return paragraph;
        }

        private static void SetBorder(MD.Border border, Pen pen)
        {
            if (pen == null)
            {
                return;
            }
            border.Visible = true;
            border.Width = Pt(BorderWidth);
            border.Color = ToColor(pen.Color);
            switch (pen.DashStyle)
            {
                case DashStyle.Dash:
                    border.Style = MD.BorderStyle.DashLargeGap;
                    break;
                case DashStyle.Dot:
                    border.Style = MD.BorderStyle.Dot;
                    break;
                case DashStyle.DashDot:
                    border.Style = MD.BorderStyle.DashDot;
                    break;
                case DashStyle.DashDotDot:
                    border.Style = MD.BorderStyle.DashDotDot;
                    break;
                default:
                    border.Style = MD.BorderStyle.Single;
                    break;
            }
        }

        private static MD.Color ToColor(Color color) => new MD.Color(color.A, color.R, color.G, color.B);
    }
}
