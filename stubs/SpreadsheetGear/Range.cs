// Stand-in for SpreadsheetGear (commercial): IRange and its font, fill and borders, handing on to a
// ClosedXML IXLRange (values, number formats, styles, merges, widths, heights, hidden rows/columns, autofit, copy).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace SpreadsheetGear
{
    internal enum RangeKind
    {
        Cells,
        Columns,
        Rows,
    }

    internal sealed class Range : IRange
    {
        private static readonly Regex ColumnAddress = new Regex(@"^\$?[A-Za-z]{1,3}:\$?[A-Za-z]{1,3}$");
        private static readonly Regex RowAddress = new Regex(@"^\$?\d+:\$?\d+$");

        private readonly Worksheet sheet;
        private readonly RangeKind kind;

        internal Range(Worksheet sheet, IXLRange range, RangeKind kind)
        {
            this.sheet = sheet;
            XlRange = range;
            this.kind = kind;
        }

        internal IXLRange XlRange { get; }

        private IXLWorksheet Ws => sheet.Sheet;

        private int R1 => XlRange.RangeAddress.FirstAddress.RowNumber;

        private int C1 => XlRange.RangeAddress.FirstAddress.ColumnNumber;

        private int R2 => XlRange.RangeAddress.LastAddress.RowNumber;

        private int C2 => XlRange.RangeAddress.LastAddress.ColumnNumber;

        private IXLCell TopLeft => Ws.Cell(R1, C1);

        public IRange this[int row, int column] => this[row, column, row, column];

        public IRange this[int row1, int column1, int row2, int column2] =>
            new Range(sheet, Ws.Range(R1 + row1, C1 + column1, R1 + row2, C1 + column2), RangeKind.Cells);

        public IRange this[string address]
        {
            get
            {
                var kindOf = ColumnAddress.IsMatch(address) ? RangeKind.Columns
                    : RowAddress.IsMatch(address) ? RangeKind.Rows
                    : RangeKind.Cells;
                return new Range(sheet, Ws.Range(address), kindOf);
            }
        }

        public IWorksheet Worksheet => sheet;

        public string Address => XlRange.RangeAddress.ToStringFixed();

        public int Row => R1 - 1;

        public int Column => C1 - 1;

        public int RowCount => R2 - R1 + 1;

        public int ColumnCount => C2 - C1 + 1;

        public IRange Columns => new Range(sheet, XlRange, RangeKind.Columns);

        public IRange Rows => new Range(sheet, XlRange, RangeKind.Rows);

        public IRange EntireColumn => new Range(sheet, Ws.Range(1, C1, SpreadsheetGear.Worksheet.MaxRows, C2), RangeKind.Columns);

        public IRange EntireRow => new Range(sheet, Ws.Range(R1, 1, R2, SpreadsheetGear.Worksheet.MaxColumns), RangeKind.Rows);

        public object Value
        {
            get { return FromXl(TopLeft.Value); }
            set
            {
                var v = ToXl(value);
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++)
                        Ws.Cell(r, c).Value = v;
            }
        }

        public string Text => TopLeft.GetFormattedString(CultureInfo.CurrentCulture);

        public string NumberFormat
        {
            get { return TopLeft.Style.NumberFormat.Format; }
            set { XlRange.Style.NumberFormat.Format = value; }
        }

        public IFont Font => new Font(this);

        public IInterior Interior => new Interior(this);

        public IBorders Borders => new Borders(this);

        public HAlign HorizontalAlignment
        {
            get
            {
                switch (TopLeft.Style.Alignment.Horizontal)
                {
                    case XLAlignmentHorizontalValues.Left: return HAlign.Left;
                    case XLAlignmentHorizontalValues.Center: return HAlign.Center;
                    case XLAlignmentHorizontalValues.Right: return HAlign.Right;
                    case XLAlignmentHorizontalValues.Fill: return HAlign.Fill;
                    case XLAlignmentHorizontalValues.Justify: return HAlign.Justify;
                    case XLAlignmentHorizontalValues.CenterContinuous: return HAlign.CenterAcrossSelection;
                    case XLAlignmentHorizontalValues.Distributed: return HAlign.Distributed;
                    default: return HAlign.General;
                }
            }
            set
            {
                XLAlignmentHorizontalValues h;
                switch (value)
                {
                    case HAlign.Left: h = XLAlignmentHorizontalValues.Left; break;
                    case HAlign.Center: h = XLAlignmentHorizontalValues.Center; break;
                    case HAlign.Right: h = XLAlignmentHorizontalValues.Right; break;
                    case HAlign.Fill: h = XLAlignmentHorizontalValues.Fill; break;
                    case HAlign.Justify: h = XLAlignmentHorizontalValues.Justify; break;
                    case HAlign.CenterAcrossSelection: h = XLAlignmentHorizontalValues.CenterContinuous; break;
                    case HAlign.Distributed: h = XLAlignmentHorizontalValues.Distributed; break;
                    default: h = XLAlignmentHorizontalValues.General; break;
                }
                XlRange.Style.Alignment.Horizontal = h;
            }
        }

        public VAlign VerticalAlignment
        {
            get
            {
                switch (TopLeft.Style.Alignment.Vertical)
                {
                    case XLAlignmentVerticalValues.Top: return VAlign.Top;
                    case XLAlignmentVerticalValues.Center: return VAlign.Center;
                    case XLAlignmentVerticalValues.Justify: return VAlign.Justify;
                    case XLAlignmentVerticalValues.Distributed: return VAlign.Distributed;
                    default: return VAlign.Bottom;
                }
            }
            set
            {
                XLAlignmentVerticalValues v;
                switch (value)
                {
                    case VAlign.Top: v = XLAlignmentVerticalValues.Top; break;
                    case VAlign.Center: v = XLAlignmentVerticalValues.Center; break;
                    case VAlign.Justify: v = XLAlignmentVerticalValues.Justify; break;
                    case VAlign.Distributed: v = XLAlignmentVerticalValues.Distributed; break;
                    default: v = XLAlignmentVerticalValues.Bottom; break;
                }
                XlRange.Style.Alignment.Vertical = v;
            }
        }

        public bool WrapText
        {
            get { return TopLeft.Style.Alignment.WrapText; }
            set { XlRange.Style.Alignment.WrapText = value; }
        }

        public bool ShrinkToFit
        {
            get { return TopLeft.Style.Alignment.ShrinkToFit; }
            set { XlRange.Style.Alignment.ShrinkToFit = value; }
        }

        public double ColumnWidth
        {
            get { return Ws.Column(C1).Width; }
            set
            {
                for (int c = C1; c <= C2; c++)
                    Ws.Column(c).Width = value;
            }
        }

        public double RowHeight
        {
            get { return Ws.Row(R1).Height; }
            set
            {
                for (int r = R1; r <= R2; r++)
                    Ws.Row(r).Height = value;
            }
        }

        public bool Hidden
        {
            get
            {
                switch (kind)
                {
                    case RangeKind.Columns: return Ws.Column(C1).IsHidden;
                    case RangeKind.Rows: return Ws.Row(R1).IsHidden;
                    default: throw new InvalidOperationException("Hidden needs whole rows or columns (EntireRow, EntireColumn, Rows, Columns).");
                }
            }
            set
            {
                switch (kind)
                {
                    case RangeKind.Columns:
                        for (int c = C1; c <= C2; c++)
                        {
                            if (value) Ws.Column(c).Hide(); else Ws.Column(c).Unhide();
                        }
                        break;
                    case RangeKind.Rows:
                        for (int r = R1; r <= R2; r++)
                        {
                            if (value) Ws.Row(r).Hide(); else Ws.Row(r).Unhide();
                        }
                        break;
                    default:
                        throw new InvalidOperationException("Hidden needs whole rows or columns (EntireRow, EntireColumn, Rows, Columns).");
                }
            }
        }

        public bool MergeCells
        {
            get { return TopLeft.IsMerged(); }
            set
            {
                if (value) XlRange.Merge(); else XlRange.Unmerge();
            }
        }

        public double Left
        {
            get
            {
                double x = 0;
                for (int c = 1; c < C1; c++)
                    x += Units.ColumnPoints(Ws, c);
                return x;
            }
        }

        public double Top
        {
            get
            {
                double y = 0;
                for (int r = 1; r < R1; r++)
                    y += Units.RowPoints(Ws, r);
                return y;
            }
        }

        public double Width
        {
            get
            {
                double w = 0;
                for (int c = C1; c <= C2; c++)
                    w += Units.ColumnPoints(Ws, c);
                return w;
            }
        }

        public double Height
        {
            get
            {
                double h = 0;
                for (int r = R1; r <= R2; r++)
                    h += Units.RowPoints(Ws, r);
                return h;
            }
        }

        public void Merge()
        {
            XlRange.Merge();
        }

        public void AutoFit()
        {
            if (kind != RangeKind.Rows)
            {
                for (int c = C1; c <= C2; c++)
                    Ws.Column(c).AdjustToContents(R1, R2);
            }
            if (kind != RangeKind.Columns)
            {
                for (int r = R1; r <= R2; r++)
                    Ws.Row(r).AdjustToContents(C1, C2);
            }
        }

        public void Copy(IRange destination)
        {
            var target = (Range)destination;
            XlRange.CopyTo(target.Ws.Cell(target.R1, target.C1));
        }

        public override string ToString() => sheet.Name + "!" + Address;

        internal IXLStyle FirstStyle => TopLeft.Style;

        internal IXLRange Sub(int r1, int c1, int r2, int c2) => Ws.Range(r1, c1, r2, c2);

        internal int FirstRow => R1;
        internal int FirstColumn => C1;
        internal int LastRow => R2;
        internal int LastColumn => C2;

        internal static object FromXl(XLCellValue value)
        {
            switch (value.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.Text: return value.GetText();
                // A cell that ClosedXML holds as a date or a time comes back as a DateTime or a
                // TimeSpan in this stub, unlike SpreadsheetGear, which gives such cells as a
                // double serial number.
                case XLDataType.DateTime: return value.GetDateTime();
                case XLDataType.TimeSpan: return value.GetTimeSpan();
                default: return value.ToString(CultureInfo.CurrentCulture);
            }
        }

        internal static XLCellValue ToXl(object value)
        {
            if (value == null || value is DBNull)
                return Blank.Value;
            if (value is string)
                return (string)value;
            try
            {
                return XLCellValue.FromObject(value, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        internal static System.Drawing.Color ToColor(XLColor color, System.Drawing.Color fallback)
        {
            if (color == null || !color.HasValue)
                return fallback;
            try
            {
                switch (color.ColorType)
                {
                    case XLColorType.Color:
                        return color.Color;
                    case XLColorType.Indexed:
                        // 64 is "system foreground" (automatic).
                        return color.Indexed == 64 ? fallback : color.Color;
                    default:
                        return fallback;
                }
            }
            catch (Exception)
            {
                return fallback;
            }
        }
    }

    internal sealed class Font : IFont
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public string Name
        {
            get { return range.FirstStyle.Font.FontName; }
            set { range.XlRange.Style.Font.FontName = value; }
        }

        public double Size
        {
            get { return range.FirstStyle.Font.FontSize; }
            set { range.XlRange.Style.Font.FontSize = value; }
        }

        public bool Bold
        {
            get { return range.FirstStyle.Font.Bold; }
            set { range.XlRange.Style.Font.Bold = value; }
        }

        public System.Drawing.Color Color
        {
            get { return Range.ToColor(range.FirstStyle.Font.FontColor, System.Drawing.Color.Black); }
            set { range.XlRange.Style.Font.FontColor = XLColor.FromColor(value); }
        }
    }

    internal sealed class Interior : IInterior
    {
        // Pattern values in OOXML order, as ClosedXML names them.
        private static readonly XLFillPatternValues[] Patterns =
        {
            XLFillPatternValues.None, XLFillPatternValues.Solid, XLFillPatternValues.MediumGray,
            XLFillPatternValues.DarkGray, XLFillPatternValues.LightGray, XLFillPatternValues.DarkHorizontal,
            XLFillPatternValues.DarkVertical, XLFillPatternValues.DarkDown, XLFillPatternValues.DarkUp,
            XLFillPatternValues.DarkGrid, XLFillPatternValues.DarkTrellis, XLFillPatternValues.LightHorizontal,
            XLFillPatternValues.LightVertical, XLFillPatternValues.LightDown, XLFillPatternValues.LightUp,
            XLFillPatternValues.LightGrid, XLFillPatternValues.LightTrellis, XLFillPatternValues.Gray125,
            XLFillPatternValues.Gray0625,
        };

        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        public System.Drawing.Color Color
        {
            get { return Range.ToColor(range.FirstStyle.Fill.BackgroundColor, System.Drawing.Color.Empty); }
            set
            {
                var fill = range.XlRange.Style.Fill;
                if (range.FirstStyle.Fill.PatternType == XLFillPatternValues.None)
                    fill.PatternType = XLFillPatternValues.Solid;
                fill.BackgroundColor = XLColor.FromColor(value);
            }
        }

        public System.Drawing.Color PatternColor
        {
            get { return Range.ToColor(range.FirstStyle.Fill.PatternColor, System.Drawing.Color.Empty); }
            set { range.XlRange.Style.Fill.PatternColor = XLColor.FromColor(value); }
        }

        public Pattern Pattern
        {
            get
            {
                var index = Array.IndexOf(Patterns, range.FirstStyle.Fill.PatternType);
                return index < 0 ? Pattern.None : (Pattern)index;
            }
            set
            {
                var index = (int)value;
                range.XlRange.Style.Fill.PatternType = index >= 0 && index < Patterns.Length ? Patterns[index] : XLFillPatternValues.None;
            }
        }
    }

    internal sealed class Borders : IBorders
    {
        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public IBorder this[BordersIndex index] => new Border(range, index);
    }

    /// <summary>One border position of a range. LineStyle + Weight map to the OOXML style that ClosedXML stores.</summary>
    internal sealed class Border : IBorder
    {
        private enum Side { Left, Right, Top, Bottom, Diagonal }

        private readonly Range range;
        private readonly BordersIndex index;

        internal Border(Range range, BordersIndex index)
        {
            this.range = range;
            this.index = index;
        }

        public LineStyle LineStyle
        {
            get { return Split(Current).Key; }
            set { SetStyle(Join(value, value == LineStyle.None ? BorderWeight.Thin : CurrentWeight())); }
        }

        public BorderWeight Weight
        {
            get { return Split(Current).Value; }
            set
            {
                var style = Split(Current).Key;
                SetStyle(Join(style == LineStyle.None ? LineStyle.Continuous : style, value));
            }
        }

        public System.Drawing.Color Color
        {
            get
            {
                foreach (var t in Targets())
                    return Range.ToColor(GetColor(t.Key.FirstCell().Style.Border, t.Value), System.Drawing.Color.Black);
                return System.Drawing.Color.Black;
            }
            set
            {
                var color = XLColor.FromColor(value);
                foreach (var t in Targets())
                    SetColor(t.Key.Style.Border, t.Value, color);
            }
        }

        private XLBorderStyleValues Current
        {
            get
            {
                foreach (var t in Targets())
                    return GetStyle(t.Key.FirstCell().Style.Border, t.Value);
                return XLBorderStyleValues.None;
            }
        }

        private BorderWeight CurrentWeight()
        {
            return Current == XLBorderStyleValues.None ? BorderWeight.Thin : Split(Current).Value;
        }

        private void SetStyle(XLBorderStyleValues style)
        {
            foreach (var t in Targets())
            {
                var border = t.Key.Style.Border;
                SetStyleOf(border, t.Value, style);
                if (index == BordersIndex.DiagonalDown)
                    border.DiagonalDown = style != XLBorderStyleValues.None;
                else if (index == BordersIndex.DiagonalUp)
                    border.DiagonalUp = style != XLBorderStyleValues.None;
            }
        }

        /// <summary>The cell blocks and the side of their cells that this border position means.</summary>
        private IEnumerable<KeyValuePair<IXLRange, Side>> Targets()
        {
            int r1 = range.FirstRow, c1 = range.FirstColumn, r2 = range.LastRow, c2 = range.LastColumn;
            switch (index)
            {
                case BordersIndex.EdgeLeft:
                    yield return Pair(range.Sub(r1, c1, r2, c1), Side.Left);
                    break;
                case BordersIndex.EdgeRight:
                    yield return Pair(range.Sub(r1, c2, r2, c2), Side.Right);
                    break;
                case BordersIndex.EdgeTop:
                    yield return Pair(range.Sub(r1, c1, r1, c2), Side.Top);
                    break;
                case BordersIndex.EdgeBottom:
                    yield return Pair(range.Sub(r2, c1, r2, c2), Side.Bottom);
                    break;
                case BordersIndex.InsideHorizontal:
                    if (r2 > r1)
                    {
                        yield return Pair(range.Sub(r1, c1, r2 - 1, c2), Side.Bottom);
                        yield return Pair(range.Sub(r1 + 1, c1, r2, c2), Side.Top);
                    }
                    break;
                case BordersIndex.InsideVertical:
                    if (c2 > c1)
                    {
                        yield return Pair(range.Sub(r1, c1, r2, c2 - 1), Side.Right);
                        yield return Pair(range.Sub(r1, c1 + 1, r2, c2), Side.Left);
                    }
                    break;
                default:
                    yield return Pair(range.XlRange, Side.Diagonal);
                    break;
            }
        }

        private static KeyValuePair<IXLRange, Side> Pair(IXLRange r, Side s) => new KeyValuePair<IXLRange, Side>(r, s);

        private static XLBorderStyleValues GetStyle(IXLBorder b, Side side)
        {
            switch (side)
            {
                case Side.Left: return b.LeftBorder;
                case Side.Right: return b.RightBorder;
                case Side.Top: return b.TopBorder;
                case Side.Bottom: return b.BottomBorder;
                default: return b.DiagonalBorder;
            }
        }

        private static void SetStyleOf(IXLBorder b, Side side, XLBorderStyleValues style)
        {
            switch (side)
            {
                case Side.Left: b.LeftBorder = style; break;
                case Side.Right: b.RightBorder = style; break;
                case Side.Top: b.TopBorder = style; break;
                case Side.Bottom: b.BottomBorder = style; break;
                default: b.DiagonalBorder = style; break;
            }
        }

        private static XLColor GetColor(IXLBorder b, Side side)
        {
            switch (side)
            {
                case Side.Left: return b.LeftBorderColor;
                case Side.Right: return b.RightBorderColor;
                case Side.Top: return b.TopBorderColor;
                case Side.Bottom: return b.BottomBorderColor;
                default: return b.DiagonalBorderColor;
            }
        }

        private static void SetColor(IXLBorder b, Side side, XLColor color)
        {
            switch (side)
            {
                case Side.Left: b.LeftBorderColor = color; break;
                case Side.Right: b.RightBorderColor = color; break;
                case Side.Top: b.TopBorderColor = color; break;
                case Side.Bottom: b.BottomBorderColor = color; break;
                default: b.DiagonalBorderColor = color; break;
            }
        }

        internal static KeyValuePair<LineStyle, BorderWeight> Split(XLBorderStyleValues style)
        {
            switch (style)
            {
                case XLBorderStyleValues.Thin: return Kv(LineStyle.Continuous, BorderWeight.Thin);
                case XLBorderStyleValues.Medium: return Kv(LineStyle.Continuous, BorderWeight.Medium);
                case XLBorderStyleValues.Thick: return Kv(LineStyle.Continuous, BorderWeight.Thick);
                case XLBorderStyleValues.Hair: return Kv(LineStyle.Continuous, BorderWeight.Hairline);
                case XLBorderStyleValues.Dashed: return Kv(LineStyle.Dash, BorderWeight.Thin);
                case XLBorderStyleValues.MediumDashed: return Kv(LineStyle.Dash, BorderWeight.Medium);
                case XLBorderStyleValues.Dotted: return Kv(LineStyle.Dot, BorderWeight.Thin);
                case XLBorderStyleValues.DashDot: return Kv(LineStyle.DashDot, BorderWeight.Thin);
                case XLBorderStyleValues.MediumDashDot: return Kv(LineStyle.DashDot, BorderWeight.Medium);
                case XLBorderStyleValues.DashDotDot: return Kv(LineStyle.DashDotDot, BorderWeight.Thin);
                case XLBorderStyleValues.MediumDashDotDot: return Kv(LineStyle.DashDotDot, BorderWeight.Medium);
                case XLBorderStyleValues.Double: return Kv(LineStyle.Double, BorderWeight.Thick);
                case XLBorderStyleValues.SlantDashDot: return Kv(LineStyle.SlantDashDot, BorderWeight.Medium);
                default: return Kv(LineStyle.None, BorderWeight.Thin);
            }
        }

        internal static XLBorderStyleValues Join(LineStyle style, BorderWeight weight)
        {
            bool heavy = weight == BorderWeight.Medium || weight == BorderWeight.Thick;
            switch (style)
            {
                case LineStyle.Continuous:
                    return weight == BorderWeight.Hairline ? XLBorderStyleValues.Hair
                        : weight == BorderWeight.Medium ? XLBorderStyleValues.Medium
                        : weight == BorderWeight.Thick ? XLBorderStyleValues.Thick
                        : XLBorderStyleValues.Thin;
                case LineStyle.Dash: return heavy ? XLBorderStyleValues.MediumDashed : XLBorderStyleValues.Dashed;
                case LineStyle.Dot: return XLBorderStyleValues.Dotted;
                case LineStyle.DashDot: return heavy ? XLBorderStyleValues.MediumDashDot : XLBorderStyleValues.DashDot;
                case LineStyle.DashDotDot: return heavy ? XLBorderStyleValues.MediumDashDotDot : XLBorderStyleValues.DashDotDot;
                case LineStyle.Double: return XLBorderStyleValues.Double;
                case LineStyle.SlantDashDot: return XLBorderStyleValues.SlantDashDot;
                default: return XLBorderStyleValues.None;
            }
        }

        private static KeyValuePair<LineStyle, BorderWeight> Kv(LineStyle s, BorderWeight w) => new KeyValuePair<LineStyle, BorderWeight>(s, w);
    }
}
