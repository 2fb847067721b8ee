// Stand-in for Infragistics.Documents.Reports (PDF report writer): a grid (table) of columns, rows and cells with
// spans, borders, paddings and content (texts, images, gaps).
using System.Collections.Generic;
using Infragistics.Documents.Reports.Report.Text;

namespace Infragistics.Documents.Reports.Report.Grid
{
    public interface IGrid
    {
        IGridColumn AddColumn();
        IGridRow AddRow();
    }

    public interface IGridColumn
    {
        Width Width { get; set; }
    }

    public interface IGridRow
    {
        IGridCell AddCell();
    }

    /// <summary>
    /// A cell. Cells of a row are placed left to right, each in the next column that no span
    /// (from this row or a row above) already covers.
    /// </summary>
    public interface IGridCell
    {
        Borders Borders { get; }
        int ColSpan { get; set; }
        int RowSpan { get; set; }
        ContentAlignment Alignment { get; }
        Paddings Paddings { get; set; }
        IGap AddGap();
        IImage AddImage(Graphics.Image image);
        IText AddText();
    }

    internal class GridImpl : IGrid
    {
        internal List<ColumnImpl> Columns { get; } = new List<ColumnImpl>();
        internal List<RowImpl> Rows { get; } = new List<RowImpl>();

        public IGridColumn AddColumn()
        {
            var column = new ColumnImpl();
            Columns.Add(column);
            return column;
        }

        public IGridRow AddRow()
        {
            var row = new RowImpl();
            Rows.Add(row);
            return row;
        }
    }

    internal class ColumnImpl : IGridColumn
    {
        public Width Width { get; set; } = MaxWidth.Instance;
    }

    internal class RowImpl : IGridRow
    {
        internal List<CellImpl> Cells { get; } = new List<CellImpl>();

        public IGridCell AddCell()
        {
            var cell = new CellImpl();
            Cells.Add(cell);
            return cell;
        }
    }

    internal class CellImpl : IGridCell
    {
        /// <summary>Content in the order it was added: TextImpl, ImageImpl or GapImpl.</summary>
        internal List<object> Elements { get; } = new List<object>();

        public Borders Borders { get; } = new Borders();
        public int ColSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
        public ContentAlignment Alignment { get; } = new ContentAlignment();
        public Paddings Paddings { get; set; } = new Paddings(0, 0);

        public IGap AddGap()
        {
            var gap = new GapImpl();
            Elements.Add(gap);
            return gap;
        }

        public IImage AddImage(Graphics.Image image)
        {
            var result = new ImageImpl(image);
            Elements.Add(result);
            return result;
        }

        public IText AddText()
        {
            var text = new TextImpl();
            Elements.Add(text);
            return text;
        }
    }
}
