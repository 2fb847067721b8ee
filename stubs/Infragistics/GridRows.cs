// Stand-in for the Infragistics UltraWinGrid rows, cells and event arguments: a row wraps one list
// object of the bound list; a cell reads and writes the list object's property named by the column key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        internal UltraGridRow(UltraGrid grid, object listObject, int index) { Grid = grid; ListObject = listObject; Index = index; Cells = new CellsCollection(this); }
        internal UltraGrid Grid { get; }
        public object ListObject { get; internal set; }
        public int Index { get; internal set; }
        public CellsCollection Cells { get; }
        /// <summary>
        /// Always the first band of the layout in this stub; in Infragistics a row that belongs to
        /// a child band returns that child band.
        /// </summary>
        public UltraGridBand Band => Grid.DisplayLayout.Bands[0];
        public virtual bool IsGroupByRow => false;
        private bool selected;
        public bool Selected { get { return selected; } set { if (selected != value) { selected = value; Grid.OnRowSelectedSet(this); } } }
        internal void SetSelectedSilently(bool value) => selected = value;
        private Activation activation;
        public Activation Activation { get { return activation; } set { activation = value; Grid.InvalidateView(); } }
        private bool hidden;
        public bool Hidden { get { return hidden; } set { if (hidden != value) { hidden = value; Grid.RefreshView(); } } }
        private int height;
        public int Height { get { return height > 0 ? height : Grid.RowHeightOf(this); } set { height = value; Grid.ApplyRowHeight(this); } }
        internal int ExplicitHeight => height;
        public bool Activate() { Grid.ActivateRow(this); return true; }
        /// <summary>Writes the pending edit of the active cell into the list object.</summary>
        public bool Update() { Grid.CommitPending(); (ListObject as IEditableObject)?.EndEdit(); return true; }
        public void Refresh() => Grid.InvalidateView();
    }

    /// <summary>A group-by row of the report grids: the group's value and its child rows.</summary>
    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGrid grid, object value, RowsCollection rows) : base(grid, null, -1) { Value = value; Rows = rows; }
        public object Value { get; }
        public RowsCollection Rows { get; }
        public override bool IsGroupByRow => true;
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly List<UltraGridRow> rows;
        internal RowsCollection(List<UltraGridRow> rows, bool isGroupByRows, UltraGridRow parentRow) { this.rows = rows; IsGroupByRows = isGroupByRows; ParentRow = parentRow; }
        public int Count => rows.Count;
        public UltraGridRow this[int index] => rows[index];
        public bool IsGroupByRows { get; }
        public UltraGridRow ParentRow { get; }
        public IEnumerator<UltraGridRow> GetEnumerator() => rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => rows.GetEnumerator();
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public int Count => row.Band.Columns.Count;
        public UltraGridCell this[string key] => this[row.Band.Columns[key]];
        public UltraGridCell this[int index] => this[row.Band.Columns[index]];
        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell cell;
                if (!cells.TryGetValue(column, out cell)) cells[column] = cell = new UltraGridCell(row, column);
                return cell;
            }
        }
        internal bool TryGet(UltraGridColumn column, out UltraGridCell cell) => cells.TryGetValue(column, out cell);
        public IEnumerator<UltraGridCell> GetEnumerator() => row.Band.Columns.Select(c => this[c]).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public object Value { get { return Row.Grid.GetRawValue(Row, Column); } set { Row.Grid.SetRawValue(Row, Column, value); } }
        public string Text => Row.Grid.GetDisplayText(Row, Column);
        private Activation activation;
        public Activation Activation { get { return activation; } set { activation = value; Row.Grid.InvalidateView(); } }
        private bool hidden;
        public bool Hidden { get { return hidden; } set { hidden = value; Row.Grid.InvalidateView(); } }
        private IValueList valueList;
        public IValueList ValueList { get { return valueList ?? Column.ValueList; } set { valueList = value; Row.Grid.InvalidateView(); } }
        internal IValueList OwnValueList => valueList;
        private Appearance appearance, activeAppearance, buttonAppearance;
        internal Appearance RawAppearance => appearance;
        public Appearance Appearance { get { Row.Grid.InvalidateView(); return appearance ?? (appearance = new Appearance()); } set { appearance = value; Row.Grid.InvalidateView(); } }
        public Appearance ActiveAppearance { get { return activeAppearance ?? (activeAppearance = new Appearance()); } set { activeAppearance = value; } }
        public Appearance ButtonAppearance { get { Row.Grid.InvalidateView(); return buttonAppearance ?? (buttonAppearance = new Appearance()); } set { buttonAppearance = value; } }
        internal Appearance RawButtonAppearance => buttonAppearance;
        public bool IsInEditMode => Row.Grid.IsInEditMode(this);
        public void Activate() => Row.Grid.ActivateCell(this);
    }

    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;
        internal SelectedRowsCollection(UltraGrid grid) { this.grid = grid; }
        private List<UltraGridRow> Items => grid.DataRows.Where(r => r.Selected).ToList();
        public int Count => Items.Count;
        public UltraGridRow this[int index] => Items[index];
        public IEnumerator<UltraGridRow> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Only Rows is offered in this stub, whereas the Infragistics Selected object also exposes the
    /// selected cells and columns.
    /// </summary>
    public class Selected
    {
        internal Selected(UltraGrid grid) { Rows = new SelectedRowsCollection(grid); }
        public SelectedRowsCollection Rows { get; }
    }

    public class CellEventArgs : EventArgs { public CellEventArgs(UltraGridCell cell) { Cell = cell; } public UltraGridCell Cell { get; } }
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public class CancelableCellEventArgs : CancelEventArgs { public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; } public UltraGridCell Cell { get; } }
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public class DoubleClickCellEventArgs : EventArgs { public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; } public UltraGridCell Cell { get; } }
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public class InitializeLayoutEventArgs : EventArgs { public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; } public UltraGridLayout Layout { get; } }
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public class InitializeRowEventArgs : EventArgs { public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; } public UltraGridRow Row { get; } public bool ReInitialize { get; } }
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public class AfterSelectChangeEventArgs : EventArgs { public AfterSelectChangeEventArgs(Type type) { Type = type; } public Type Type { get; } }
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public class CellDataErrorEventArgs : EventArgs
    {
        public CellDataErrorEventArgs(bool forceExit) { ForceExit = forceExit; }
        public bool ForceExit { get; }
        public bool RaiseErrorEvent { get; set; } = true;
        public bool RestoreOriginalValue { get; set; } = true;
        public bool StayInEditMode { get; set; } = true;
    }
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
    public class ExternalSummaryValueEventArgs : EventArgs { public ExternalSummaryValueEventArgs(SummaryValue value) { SummaryValue = value; } public SummaryValue SummaryValue { get; } }
    public delegate void ExternalSummaryValueRequestedEventHandler(object sender, ExternalSummaryValueEventArgs e);
    public class AfterRowLayoutItemResizedEventArgs : EventArgs { public AfterRowLayoutItemResizedEventArgs(object item) { RowLayoutItem = item; } public object RowLayoutItem { get; } }
    public delegate void AfterRowLayoutItemResizedEventHandler(object sender, AfterRowLayoutItemResizedEventArgs e);
}
