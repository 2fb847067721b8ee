// Stand-in for the Infragistics UltraGrid control: a UserControl around a virtual-mode DataGridView that
// shows and edits the rows of its data source in the designer's column layout, as a table, as cards
// (transposed: one label column, one column per record) or with group-by and summary rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : UserControl, ISupportInitialize
    {
        private enum ItemKind { Data, GroupHeader, Summary, CardGroup }
        private sealed class DisplayItem
        {
            public ItemKind Kind;
            public UltraGridRow Row;            // table mode: the data row
            public UltraGridColumn Column;      // card mode: the column shown on this line
            public string Text;                 // group header / card group caption
            public Dictionary<string, string> Summaries; // summary row: position column key -> text
            public RowsCollection SummaryRows;           // summary row: its rows, summed when first shown (as the real grid does)
        }

        private readonly DataGridView view;
        private readonly List<UltraGridRow> dataRows = new List<UltraGridRow>();
        private readonly List<DisplayItem> items = new List<DisplayItem>();
        private List<UltraGridColumn> shownColumns = new List<UltraGridColumn>();
        private Dictionary<string, PropertyDescriptor> properties = new Dictionary<string, PropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
        private object dataSource;
        private string dataMember;
        private IList list;
        private IBindingList hookedList;
        private INotifyPropertyChanged hookedOwner;
        private BindingSource hookedBindingSource;
        private bool initializing, bindPending, building, refreshQueued, writing;
        private int updateLevel;
        private bool cardMode;
        private Point editStart = new Point(-1, -1);
        private string editStartText;
        private Control hookedEditControl;
        private UltraGridRow lastActiveRow;
        private UltraGridCell lastActiveCell;
        private UltraWinEditors.ControlContainerEditor hostedEditor;
        private UltraGridCell hostedCell;
        private UltraGridCell comboCell;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Selected = new Selected(this);
            view = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, RowHeadersVisible = false, AutoGenerateColumns = false,
                BackgroundColor = SystemColors.Window, MultiSelect = false, EditMode = DataGridViewEditMode.EditOnEnter,
            };
            view.CellValueNeeded += OnCellValueNeeded;
            view.CellValuePushed += OnCellValuePushed;
            view.CellBeginEdit += OnCellBeginEdit;
            view.CellEndEdit += (s, e) => { editStart = new Point(-1, -1); };
            view.CellValidating += OnCellValidating;
            view.CellFormatting += OnCellFormatting;
            view.CellPainting += OnCellPainting;
            view.CurrentCellChanged += OnCurrentCellChanged;
            view.SelectionChanged += OnSelectionChanged;
            view.CellDoubleClick += OnCellDoubleClick;
            view.CellContentClick += OnCellContentClick;
            view.CellClick += OnCellClick;
            view.CellMouseClick += (s, e) => { if (e.Button == MouseButtons.Left) ToggleCheck(e.RowIndex, e.ColumnIndex); };
            view.KeyDown += (s, e) => { if (e.KeyCode == Keys.Space && view.CurrentCell != null) { ToggleCheck(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex); e.Handled = true; } };
            view.CurrentCellDirtyStateChanged += OnDirtyStateChanged;
            view.EditingControlShowing += OnEditingControlShowing;
            view.DataError += (s, e) => { e.ThrowException = false; };
            // Mono's DataGridView leaves its editing control where it was when it scrolls: a scroll ends the edit.
            view.Scroll += (s, e) => CommitEdit();
            Controls.Add(view);
            BindingFollower.Attach(this);
        }

        #region public surface
        public UltraGridLayout DisplayLayout { get; }
        public Selected Selected { get; }
        public RowsCollection Rows => new RowsCollection(dataRows.Where(r => !r.Hidden).ToList(), IsGrouped, null);
        internal List<UltraGridRow> DataRows => dataRows;
        public TextRenderingMode TextRenderingMode { get; set; }
        /// <summary>
        /// The mode is only stored in this stub: each cell's value is written to its list object as
        /// soon as the cell's edit is committed. The real grid commits changes according to this
        /// mode, by default when the active row changes or the grid loses focus.
        /// </summary>
        public UpdateMode UpdateMode { get; set; }
        /// <summary>
        /// The calc manager is only stored in this stub, which evaluates no formulas; the real grid
        /// hands its column and summary formulas to this calc manager.
        /// </summary>
        public UltraWinCalcManager.UltraCalcManager CalcManager { get; set; }
        public string DataMember { get { return dataMember; } set { SetDataBinding(dataSource, value); } }

        [Bindable(true)]
        public object DataSource { get { return dataSource; } set { if (!ReferenceEquals(value, dataSource) || !string.IsNullOrEmpty(dataMember)) SetDataBinding(value, null); } }

        public UltraGridRow ActiveRow
        {
            get { return cardMode ? CardRowAt(view.CurrentCell?.ColumnIndex ?? -1) : (view.CurrentCell != null ? ItemAt(view.CurrentCell.RowIndex)?.Row : null); }
            set { if (value != null) ActivateRow(value); }
        }
        public UltraGridCell ActiveCell
        {
            get { var c = view.CurrentCell; return c == null ? null : CellAt(c.RowIndex, c.ColumnIndex); }
            set { if (value != null) ActivateCell(value); }
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event CellEventHandler CellChange;
        public event CellEventHandler AfterCellUpdate;
        public event EventHandler AfterCellActivate;
        public event CellEventHandler AfterCellListCloseUp;
        public event CellEventHandler ClickCellButton;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event CancelEventHandler BeforeCellDeactivate;
        public event CellDataErrorEventHandler CellDataError;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event EventHandler AfterRowActivate;
        public event ExternalSummaryValueRequestedEventHandler ExternalSummaryValueRequested;
        public event AfterRowLayoutItemResizedEventHandler AfterRowLayoutItemResized;

        public void SetDataBinding(object source, string member) => SetDataBinding(source, member, false, false);
        public void SetDataBinding(object source, string member, bool hideNewColumns) => SetDataBinding(source, member, hideNewColumns, false);
        /// <summary>
        /// hideNewBands is ignored in this stub, which shows only band 0; the real grid uses it to
        /// hide bands that its layout does not already contain.
        /// </summary>
        public void SetDataBinding(object source, string member, bool hideNewColumns, bool hideNewBands)
        {
            if (hideNewColumns) DisplayLayout.NewColumnLoadStyle = NewColumnLoadStyle.Hide;
            dataSource = source;
            dataMember = member;
            if (initializing) { bindPending = true; return; }
            bindPending = false;
            Bind();
        }

        public bool PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.ExitEditMode: CommitEdit(); return true;
                case UltraGridAction.EnterEditMode: return view.BeginEdit(true);
                case UltraGridAction.CommitRow: CommitEdit(); return true;
                // UndoRow only cancels the current cell's edit here, as UndoCell does; the real
                // grid undoes the changes made to the whole row.
                case UltraGridAction.UndoCell: case UltraGridAction.UndoRow: view.CancelEdit(); return true;
                // Any other action does nothing and returns false in this stub, unlike the real
                // grid, which carries out navigation and other actions such as moving to the next
                // cell or row.
                default: return false;
            }
        }

        public void BeginUpdate() => updateLevel++;
        public void EndUpdate() { if (updateLevel > 0 && --updateLevel == 0) RefreshView(); }
        public void BeginInit() => initializing = true;
        public void EndInit()
        {
            initializing = false;
            // As in the real grid, a data source set in the designer is bound once the grid is created.
            if (bindPending) { if (IsHandleCreated) { bindPending = false; Bind(); } } else RefreshView();
        }
        #endregion

        #region binding
        private void Unhook()
        {
            if (hookedList != null) hookedList.ListChanged -= OnListChanged;
            if (hookedOwner != null) hookedOwner.PropertyChanged -= OnOwnerPropertyChanged;
            if (hookedBindingSource != null) { hookedBindingSource.CurrentChanged -= OnOwnerChanged; hookedBindingSource.DataSourceChanged -= OnOwnerChanged; }
            hookedList = null; hookedOwner = null; hookedBindingSource = null;
        }

        private void Bind()
        {
            CommitEdit();
            Unhook();
            object src = dataSource;
            if (src != null && !string.IsNullOrEmpty(dataMember))
            {
                object owner = src;
                if (src is BindingSource bs)
                {
                    hookedBindingSource = bs;
                    bs.CurrentChanged += OnOwnerChanged;
                    bs.DataSourceChanged += OnOwnerChanged;
                }
                owner = MemberOwner();
                hookedOwner = owner as INotifyPropertyChanged;
                if (hookedOwner != null) hookedOwner.PropertyChanged += OnOwnerPropertyChanged;
                src = MemberValue(owner);
            }
            boundSource = src;
            if (src is IListSource ls) src = ls.GetList();
            list = src as IList ?? (src == null ? null : new object[] { src });
            hookedList = list as IBindingList;
            if (hookedList != null) hookedList.ListChanged += OnListChanged;

            properties = new Dictionary<string, PropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
            if (list != null)
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(list)) properties[pd.Name] = pd;

            var band = DisplayLayout.Bands[0];
            foreach (var pd in properties.Values)
            {
                // A property whose type is a list (other than string) gets no column and no child
                // band in this stub; the real grid shows such lists as child bands under each row.
                if (band.Columns.Exists(pd.Name) || typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(string)) continue;
                var col = band.Columns.Add(new UltraGridColumn(pd.Name));
                col.Header.VisiblePosition = band.Columns.Count;
                if (DisplayLayout.NewColumnLoadStyle == NewColumnLoadStyle.Hide && band.FromDesigner) col.Hidden = true;
            }
            RebuildRows(true);
            building = true;
            try { InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout)); }
            finally { building = false; }
            RaiseInitializeRows();
            RefreshView();
        }

        private object boundSource;

        private object MemberOwner()
        {
            var src = dataSource;
            if (src is BindingSource bs) return bs.Count > 0 ? (bs.Current ?? bs[0]) : null;
            if (src is IListSource ols) { var l = ols.GetList(); return l.Count > 0 ? l[0] : null; }
            if (src is IList ol) return ol.Count > 0 ? ol[0] : null;
            return src;
        }

        private object MemberValue(object owner) => owner == null ? null : TypeDescriptor.GetProperties(owner)[dataMember]?.GetValue(owner);

        // Rebinds only when the member's owner or the member's list really changed: a member read anew
        // on each change (a new array or list of the same items) keeps its rows and the cell being edited,
        // and is drawn again, as its items may have changed in place.
        private void RebindIfChanged()
        {
            var owner = MemberOwner();
            var value = MemberValue(owner);
            if (ReferenceEquals(owner, hookedOwner) && ReferenceEquals(value, boundSource)) return;
            if (ReferenceEquals(owner, hookedOwner) && SameItems(value, boundSource)) { InvalidateView(); return; }
            Bind();
        }

        private static bool SameItems(object value, object bound) =>
            value is IList a && !(value is IBindingList) && bound is IList b && a.Count == b.Count
            && a.Cast<object>().Zip(b.Cast<object>(), ReferenceEquals).All(same => same);

        private void OnOwnerChanged(object sender, EventArgs e) => RunOnUi(RebindIfChanged);
        // As a related binding does, the member is read again whenever a property of its owner changes.
        private void OnOwnerPropertyChanged(object sender, PropertyChangedEventArgs e) => RunOnUi(RebindIfChanged);

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (building) return;
            RunOnUi(() =>
            {
                if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < dataRows.Count && ReferenceEquals(dataRows[e.NewIndex].ListObject, list[e.NewIndex]))
                {
                    InvalidateView();
                    if (IsGrouped || DisplayLayout.Bands[0].Summaries.Count > 0) QueueRefresh();
                    return;
                }
                if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged) return;
                CommitEdit();
                RebuildRows(false);
                RaiseInitializeRows();
                RefreshView();
            });
        }

        private void RunOnUi(Action a)
        {
            if (InvokeRequired && IsHandleCreated) BeginInvoke(a); else a();
        }

        private void RebuildRows(bool reset)
        {
            var old = new Dictionary<object, UltraGridRow>(new RefEq());
            if (!reset) foreach (var r in dataRows) if (r.ListObject != null && !old.ContainsKey(r.ListObject)) old[r.ListObject] = r;
            dataRows.Clear();
            if (list == null) return;
            for (int i = 0; i < list.Count; i++)
            {
                var o = list[i];
                UltraGridRow row;
                if (o != null && old.TryGetValue(o, out row)) { old.Remove(o); row.Index = i; }
                else row = new UltraGridRow(this, o, i);
                dataRows.Add(row);
            }
        }

        private void RaiseInitializeRows()
        {
            if (InitializeRow == null) return;
            // Every row is passed with reinitialize false here, including rows kept from a
            // previous build, and no event follows a cell value change. The real grid passes true
            // when it initializes a row again, which it also does after a value in the row
            // changes.
            foreach (var r in dataRows.ToList()) InitializeRow(this, new InitializeRowEventArgs(r, false));
        }

        private sealed class RefEq : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object o) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
        }
        #endregion

        #region values
        internal object GetRawValue(UltraGridRow row, UltraGridColumn column)
        {
            PropertyDescriptor pd;
            if (row.ListObject == null || !properties.TryGetValue(column.Key, out pd)) return null;
            try { return pd.GetValue(row.ListObject); } catch { return null; }
        }

        internal void SetRawValue(UltraGridRow row, UltraGridColumn column, object value)
        {
            PropertyDescriptor pd;
            if (row.ListObject == null || !properties.TryGetValue(column.Key, out pd) || pd.IsReadOnly) return;
            // A rebuild asked for by the item's change handlers waits until the value is written: the
            // DataGridView may be ending the edit of the cell that a rebuild would remove.
            writing = true;
            try { pd.SetValue(row.ListObject, ConvertTo(value, pd.PropertyType)); }
            finally { writing = false; }
            InvalidateView();
            AfterCellUpdate?.Invoke(this, new CellEventArgs(row.Cells[column]));
        }

        private Type PropertyType(UltraGridColumn column)
        {
            PropertyDescriptor pd;
            return properties.TryGetValue(column.Key, out pd) ? pd.PropertyType : typeof(string);
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            if (value is string s)
            {
                if (s.Length == 0 && (t != type || !t.IsValueType)) return t == typeof(string) ? s : null;
                if (t == typeof(string)) return s;
                if (t.IsEnum) return Enum.Parse(t, s, true);
                if (t == typeof(bool)) return bool.Parse(s);
                if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.CurrentCulture);
                if (t == typeof(TimeSpan)) return TimeSpan.Parse(s, CultureInfo.CurrentCulture);
                if (t.IsPrimitive || t == typeof(decimal))
                {
                    var num = decimal.Parse(s.Replace("%", "").Trim(), NumberStyles.Any, CultureInfo.CurrentCulture);
                    return Convert.ChangeType(num, t, CultureInfo.CurrentCulture);
                }
                return TypeDescriptor.GetConverter(t).ConvertFromString(null, CultureInfo.CurrentCulture, s);
            }
            if (t.IsEnum) return Enum.ToObject(t, value);
            if (t == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        internal string GetDisplayText(UltraGridRow row, UltraGridColumn column) => FormatValue(row.Cells[column], GetRawValue(row, column));

        private string FormatValue(UltraGridCell cell, object raw)
        {
            var column = cell.Column;
            if (cell.ValueList is ValueList vl)
            {
                var item = vl.FindByValue(raw);
                if (item != null) return item.DisplayText;
            }
            else if (cell.ValueList != null)
                for (int i = 0; i < cell.ValueList.ItemCount; i++)
                    if (Equals(cell.ValueList.GetValue(i), raw)) return cell.ValueList.GetText(i);
            if (raw == null || raw == DBNull.Value) return column.NullText ?? string.Empty;
            if (string.IsNullOrEmpty(column.Format) && column.MaskInput == "hh:mm" && raw is DateTime time) return time.ToString("HH:mm", CultureInfo.CurrentCulture);
            if (!string.IsNullOrEmpty(column.Format) && raw is IFormattable f) return f.ToString(column.Format, CultureInfo.CurrentCulture);
            return Convert.ToString(raw, CultureInfo.CurrentCulture);
        }

        private object ParseText(UltraGridCell cell, object formatted)
        {
            var column = cell.Column;
            var type = PropertyType(column);
            if (formatted is bool) return formatted;
            var text = formatted as string ?? Convert.ToString(formatted, CultureInfo.CurrentCulture) ?? string.Empty;
            if (cell.ValueList is ValueList vl)
            {
                var item = vl.FindByText(text);
                if (item != null) return ConvertTo(item.DataValue, type);
                if (column.Style == ColumnStyle.DropDownList || column.Style == ColumnStyle.DropDownValidate)
                    if (text.Length > 0) throw new FormatException("Not in list: " + text);
            }
            if (text.Length == 0 && !string.IsNullOrEmpty(column.NullText) == false && type == typeof(string)) return text;
            var value = ConvertTo(text, type);
            if (value != null && IsNumeric(value))
            {
                double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                if (column.Style == ColumnStyle.DoubleNonNegative && d < 0) throw new FormatException("Negative value");
                if (column.MinValue != null && d < Convert.ToDouble(column.MinValue, CultureInfo.InvariantCulture)) throw new FormatException("Below minimum");
                if (column.MaxValue != null && d > Convert.ToDouble(column.MaxValue, CultureInfo.InvariantCulture)) throw new FormatException("Above maximum");
            }
            if (value is string s && column.MaxLength > 0 && s.Length > column.MaxLength) throw new FormatException("Too long");
            return value;
        }

        private static bool IsNumeric(object v) => v is int || v is long || v is short || v is byte || v is double || v is float || v is decimal || v is uint || v is ulong || v is ushort || v is sbyte;

        internal Activation EffectiveActivation(UltraGridCell cell)
        {
            var a = (Activation)Math.Max(Math.Max((int)cell.Column.CellActivation, (int)cell.Row.Activation), (int)cell.Activation);
            if (a == Activation.AllowEdit && (DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False
                || cell.Column.CellClickAction == CellClickAction.RowSelect || (cell.Column.CellClickAction == CellClickAction.Default && DisplayLayout.Override.CellClickAction == CellClickAction.RowSelect)))
                a = Activation.NoEdit;
            if (a == Activation.AllowEdit && properties.TryGetValue(cell.Column.Key, out var pd) && pd.IsReadOnly) a = Activation.NoEdit;
            return a;
        }
        #endregion

        #region view building
        internal bool IsGrouped => DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy && DisplayLayout.Bands[0].Columns.Any(c => c.IsGroupByColumn);

        internal void UpdateCaption(UltraGridColumn column)
        {
            foreach (DataGridViewColumn c in view.Columns) if (c.Tag == column) c.HeaderText = column.Header.Caption;
            InvalidateView();
        }

        internal void InvalidateView() { if (!building) view.Invalidate(); }

        /// <summary>Card cells read the activation when an edit begins and when painted, so a card view is not rebuilt (that would drop
        /// the cell being clicked into, and its drop-down would not open); only an edit the change disallows ends.</summary>
        internal void OnCardActivationChanged()
        {
            var cell = ActiveCell;
            if (!building && view.IsCurrentCellInEditMode && cell != null && EffectiveActivation(cell) != Activation.AllowEdit) { view.CancelEdit(); view.EndEdit(); }
            InvalidateView();
        }

        private void QueueRefresh()
        {
            if (refreshQueued || !IsHandleCreated) return;
            refreshQueued = true;
            BeginInvoke(new Action(() => { refreshQueued = false; RefreshView(); }));
        }

        internal void RefreshView()
        {
            if (building || initializing || updateLevel > 0) return;
            if (writing) { QueueRefresh(); return; }
            building = true;
            try { BuildView(); }
            finally { building = false; }
        }

        private void BuildView()
        {
            EndHostedEdit();
            if (view.IsCurrentCellInEditMode) view.EndEdit();
            var activeRow = ActiveRow;
            var activeColumn = ActiveCell?.Column;
            var band = DisplayLayout.Bands[0];
            cardMode = band.CardView;
            shownColumns = band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ThenBy(c => c.Index).ToList();
            // Mono makes the form's BindingContext when a combo cell's Items is first read in an edit, and the
            // view then rebinds and drops its current cell mid-edit; asking for it here, while the view is reset anyway, avoids that.
            if (FindForm() != null) _ = view.BindingContext;
            view.CurrentCell = null;
            view.RowCount = 0;
            view.Columns.Clear();
            items.Clear();
            view.Font = Font;
            bool rowSelect = DisplayLayout.Override.CellClickAction == CellClickAction.RowSelect
                || shownColumns.Count > 0 && shownColumns.All(c => c.CellClickAction == CellClickAction.RowSelect);
            view.SelectionMode = cardMode ? DataGridViewSelectionMode.CellSelect : rowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            view.MultiSelect = DisplayLayout.Override.SelectTypeRow == SelectType.Extended || DisplayLayout.Override.SelectTypeRow == SelectType.Default && !cardMode && rowSelect;
            view.EditMode = rowSelect ? DataGridViewEditMode.EditProgrammatically : DataGridViewEditMode.EditOnEnter;
            view.ColumnHeadersVisible = !cardMode;
            if (cardMode) BuildCards(band); else BuildTable(band);
            if (activeRow != null && dataRows.Contains(activeRow)) ActivateRowCore(activeRow, activeColumn);
            foreach (var r in dataRows) if (r.Selected) SyncSelected(r);
        }

        private DataGridViewColumn MakeColumn(UltraGridColumn c)
        {
            DataGridViewColumn dc;
            if (c.Editor != null) dc = new DataGridViewTextBoxColumn();
            else if (IsCheck(c)) dc = new DataGridViewCheckBoxColumn { ReadOnly = true };
            else if (c.ValueList != null && IsDropDown(c)) dc = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton, FlatStyle = FlatStyle.Standard };
            else if (c.Style == ColumnStyle.Button) dc = new DataGridViewButtonColumn();
            else dc = new DataGridViewTextBoxColumn { MaxInputLength = c.MaxLength > 0 ? c.MaxLength : 32767 };
            dc.HeaderText = c.Header.Caption;
            dc.Tag = c;
            dc.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (c.Width > 0) dc.Width = c.Width;
            if (c.MinWidth > 2) dc.MinimumWidth = c.MinWidth;
            if (c.CellActivation != Activation.AllowEdit || dc is DataGridViewCheckBoxColumn) dc.ReadOnly = true;
            if (IsNumericType(PropertyType(c))) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            return dc;
        }

        private DataGridViewCell MakeCell(UltraGridColumn c)
        {
            var dc = MakeColumn(c);
            var cell = (DataGridViewCell)dc.CellTemplate.Clone();
            if (cell is DataGridViewTextBoxCell t) t.MaxInputLength = ((DataGridViewTextBoxColumn)dc).MaxInputLength;
            dc.Dispose();
            return cell;
        }

        private bool IsCheck(UltraGridColumn c)
        {
            if (c.Style == ColumnStyle.CheckBox || c.Style == ColumnStyle.TriStateCheckBox || c.EditorComponent is UltraWinEditors.UltraCheckEditor) return true;
            if (c.Style != ColumnStyle.Default || c.ValueList != null) return false;
            var t = PropertyType(c);
            return t == typeof(bool) || t == typeof(bool?);
        }

        private static bool IsDropDown(UltraGridColumn c) => c.Style == ColumnStyle.DropDownList || c.Style == ColumnStyle.DropDown || c.Style == ColumnStyle.DropDownValidate || c.Style == ColumnStyle.Default;
        private static bool IsNumericType(Type t) { t = Nullable.GetUnderlyingType(t) ?? t; return t != typeof(bool) && t != typeof(char) && (t.IsPrimitive || t == typeof(decimal)); }

        private void BuildTable(UltraGridBand band)
        {
            foreach (var c in shownColumns)
            {
                var dc = MakeColumn(c);
                if (dc is DataGridViewComboBoxColumn cc && c.ValueList != null)
                {
                    for (int i = 0; i < c.ValueList.ItemCount; i++) { var t = c.ValueList.GetText(i) ?? string.Empty; if (!cc.Items.Contains(t)) cc.Items.Add(t); }
                    foreach (var r in dataRows) { var t = GetDisplayText(r, c); if (!cc.Items.Contains(t)) cc.Items.Add(t); }
                }
                view.Columns.Add(dc);
            }
            // Rows keep their list order, because column sort indicators are not applied to data
            // rows in this stub; the real grid sorts the rows by its sorted columns.
            var visible = dataRows.Where(r => !r.Hidden).ToList();
            var sums = band.Summaries.ToList();
            if (IsGrouped)
            {
                // Only the first group-by column is used here; the real grid nests a further level
                // of group-by rows for each additional group-by column.
                var key = band.Columns.First(c => c.IsGroupByColumn);
                var groups = new List<KeyValuePair<object, List<UltraGridRow>>>();
                foreach (var r in visible)
                {
                    var v = GetRawValue(r, key);
                    var g = groups.FirstOrDefault(x => Equals(x.Key, v));
                    if (g.Value == null) { g = new KeyValuePair<object, List<UltraGridRow>>(v, new List<UltraGridRow>()); groups.Add(g); }
                    g.Value.Add(r);
                }
                if (key.SortIndicator != SortIndicator.None)
                {
                    // Stable sort of the groups; a column SortComparer is given the groups' first cells.
                    var comparer = key.SortComparer;
                    Comparison<KeyValuePair<object, List<UltraGridRow>>> cmp = comparer != null
                        ? (x, y) => comparer.Compare(x.Value[0].Cells[key], y.Value[0].Cells[key])
                        : (Comparison<KeyValuePair<object, List<UltraGridRow>>>)((x, y) => Comparer.Default.Compare(x.Key, y.Key));
                    var indexed = groups.Select((g, i) => new { g, i }).ToList();
                    indexed.Sort((a, b) => { int c = cmp(a.g, b.g); if (key.SortIndicator == SortIndicator.Descending) c = -c; return c != 0 ? c : a.i.CompareTo(b.i); });
                    groups = indexed.Select(x => x.g).ToList();
                }
                var groupRows = new List<UltraGridRow>();
                foreach (var g in groups)
                {
                    var childRows = new RowsCollection(g.Value, false, null);
                    var groupRow = new UltraGridGroupByRow(this, g.Key, childRows);
                    var children = new RowsCollection(g.Value, false, groupRow);
                    groupRows.Add(groupRow);
                    var text = key.Header.Caption + " : " + FormatValue(g.Value[0].Cells[key], g.Key);
                    // The group header is a plain bold read-only row that cannot be collapsed,
                    // unlike the real grid's expandable group-by rows.
                    items.Add(new DisplayItem { Kind = ItemKind.GroupHeader, Text = text });
                    foreach (var r in g.Value) items.Add(new DisplayItem { Kind = ItemKind.Data, Row = r });
                    if (sums.Count > 0 && (DisplayLayout.Override.SummaryDisplayArea & SummaryDisplayAreas.RootRowsFootersOnly) == 0 || sums.Count > 0)
                        items.Add(new DisplayItem { Kind = ItemKind.Summary, SummaryRows = children });
                }
                if (sums.Count > 0) items.Add(new DisplayItem { Kind = ItemKind.Summary, SummaryRows = new RowsCollection(groupRows, true, null) });
            }
            else
            {
                foreach (var r in visible) items.Add(new DisplayItem { Kind = ItemKind.Data, Row = r });
                if (sums.Count > 0) items.Add(new DisplayItem { Kind = ItemKind.Summary, SummaryRows = new RowsCollection(visible, false, null) });
            }
            if (view.Columns.Count == 0) { items.Clear(); return; }
            int h = DisplayLayout.Override.DefaultRowHeight;
            if (h > 0) view.RowTemplate.Height = h;
            int pending = 0;
            foreach (var it in items)
            {
                if (it.Kind == ItemKind.Data) { pending++; continue; }
                if (pending > 0) { view.Rows.Add(pending); pending = 0; }
                var vr = new DataGridViewRow { ReadOnly = true };
                for (int c = 0; c < view.Columns.Count; c++) vr.Cells.Add(new DataGridViewTextBoxCell());
                vr.DefaultCellStyle.BackColor = it.Kind == ItemKind.Summary ? Color.FromArgb(235, 235, 235) : Color.FromArgb(220, 228, 240);
                vr.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
                view.Rows.Add(vr);
            }
            if (pending > 0) view.Rows.Add(pending);
            for (int i = 0; i < items.Count; i++)
                if (items[i].Kind == ItemKind.Data && items[i].Row.ExplicitHeight > 0) view.Rows[i].Height = items[i].Row.ExplicitHeight;
        }

        private Dictionary<string, string> ComputeSummaries(UltraGridBand band, RowsCollection rows)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var s in band.Summaries)
            {
                object value = null;
                if (s.SummaryType == SummaryType.Sum || s.SummaryType == SummaryType.Average || s.SummaryType == SummaryType.Count || s.SummaryType == SummaryType.Maximum || s.SummaryType == SummaryType.Minimum)
                {
                    var nums = new List<decimal>();
                    if (s.SourceColumnKey != null && band.Columns.Exists(s.SourceColumnKey))
                    {
                        var col = band.Columns[s.SourceColumnKey];
                        foreach (var r in rows.IsGroupByRows ? rows.OfType<UltraGridGroupByRow>().SelectMany(g => g.Rows) : rows)
                        {
                            var v = GetRawValue(r, col);
                            if (v != null && v != DBNull.Value && IsNumeric(v)) nums.Add(Convert.ToDecimal(v, CultureInfo.InvariantCulture));
                            else if (v is string shown && decimal.TryParse(shown, NumberStyles.Number, CultureInfo.CurrentCulture, out var number)) nums.Add(number); // a number shown as text
                        }
                    }
                    // Any other summary type, apart from External, which the event can fill, keeps
                    // a null value in this stub; the real grid computes its other summary types
                    // too.
                    switch (s.SummaryType)
                    {
                        case SummaryType.Sum: value = nums.Sum(); break;
                        case SummaryType.Count: value = nums.Count; break;
                        case SummaryType.Average: value = nums.Count > 0 ? nums.Average() : 0m; break;
                        case SummaryType.Maximum: value = nums.Count > 0 ? nums.Max() : (object)null; break;
                        case SummaryType.Minimum: value = nums.Count > 0 ? nums.Min() : (object)null; break;
                    }
                }
                var sv = new SummaryValue(s, rows, value);
                if (s.SummaryType == SummaryType.External) ExternalSummaryValueRequested?.Invoke(this, new ExternalSummaryValueEventArgs(sv));
                string text;
                var fmt = string.IsNullOrEmpty(s.DisplayFormat) ? (s.SummaryType == SummaryType.Sum ? "{0}" : "{0}") : s.DisplayFormat;
                try { text = string.Format(CultureInfo.CurrentCulture, fmt, sv.Value); } catch (FormatException) { text = fmt; }
                var position = s.SummaryPositionColumnKey ?? s.SourceColumnKey ?? s.Key;
                result[position] = result.TryGetValue(position, out var prev) && prev.Length > 0 ? prev + " " + text : text;
            }
            return result;
        }

        private void BuildCards(UltraGridBand band)
        {
            // Absolute row-layout origin of each column (adding its parent groups' origins); the
            // cards list the columns top to bottom in that order, with a caption line per group.
            Func<string, UltraGridGroup> group = k => k == null ? null : band.Groups[k];
            Func<UltraGridGroup, Point> groupOrigin = null;
            groupOrigin = g =>
            {
                if (g == null) return Point.Empty;
                var p = groupOrigin(g.RowLayoutGroupInfo.ParentGroupKey == g.Key ? null : group(g.RowLayoutGroupInfo.ParentGroupKey));
                return new Point(p.X + g.RowLayoutGroupInfo.OriginX, p.Y + g.RowLayoutGroupInfo.OriginY);
            };
            bool layout = band.RowLayoutStyle != RowLayoutStyle.None;
            var ordered = layout
                ? shownColumns.Select(c =>
                {
                    var g = group(c.RowLayoutColumnInfo.ParentGroupKey);
                    var o = groupOrigin(g);
                    return new { c, g, y = o.Y + c.RowLayoutColumnInfo.OriginY, x = o.X + c.RowLayoutColumnInfo.OriginX };
                }).OrderBy(a => a.y).ThenBy(a => a.x).ThenBy(a => a.c.Header.VisiblePosition).Select(a => new { a.c, a.g }).ToList()
                : shownColumns.Select(c => new { c, g = (UltraGridGroup)null }).ToList();

            view.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 160, Frozen = true });
            view.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
            var visible = dataRows.Where(r => !r.Hidden).ToList();
            foreach (var r in visible)
                view.Columns.Add(new DataGridViewTextBoxColumn { Tag = r, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 260, AutoSizeMode = visible.Count == 1 ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet });
            UltraGridGroup last = null;
            foreach (var a in ordered)
            {
                if (a.g != null && a.g != last) items.Add(new DisplayItem { Kind = ItemKind.CardGroup, Text = a.g.Header.Caption ?? a.g.Key });
                last = a.g;
                items.Add(new DisplayItem { Kind = ItemKind.Data, Column = a.c });
            }
            foreach (var it in items)
            {
                var vr = new DataGridViewRow();
                vr.Cells.Add(new DataGridViewTextBoxCell());
                if (it.Kind == ItemKind.CardGroup)
                {
                    for (int j = 1; j < view.Columns.Count; j++) vr.Cells.Add(new DataGridViewTextBoxCell());
                    vr.ReadOnly = true;
                    vr.DefaultCellStyle.BackColor = SystemColors.ControlLight;
                    vr.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
                }
                else
                {
                    var c = it.Column;
                    if (c.RowLayoutColumnInfo.PreferredCellSize.Height > 0) vr.Height = Math.Max(vr.MinimumHeight, c.RowLayoutColumnInfo.PreferredCellSize.Height);
                    for (int j = 1; j < view.Columns.Count; j++)
                    {
                        var cell = MakeCell(c);
                        vr.Cells.Add(cell);
                        if (cell is DataGridViewComboBoxCell cb) FillCombo(cb, ((UltraGridRow)view.Columns[j].Tag).Cells[c]);
                    }
                }
                int added = view.Rows.Add(vr);
                foreach (DataGridViewCell dc in view.Rows[added].Cells) if (dc is DataGridViewCheckBoxCell) dc.ReadOnly = true;
            }
            if (band.Columns.Count > 0 && view.Columns.Count > 1) view.Columns[0].Width = 200;
        }

        private void FillCombo(DataGridViewComboBoxCell cb, UltraGridCell cell)
        {
            cb.Items.Clear();
            var vl = cell.ValueList;
            if (vl != null) for (int i = 0; i < vl.ItemCount; i++) cb.Items.Add(vl.GetText(i) ?? string.Empty);
            var text = GetDisplayText(cell.Row, cell.Column);
            if (!cb.Items.Contains(text)) cb.Items.Add(text);
        }

        internal void AutoResizeColumns() { if (!cardMode) view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }
        internal int RowHeightOf(UltraGridRow row)
        {
            int i = DisplayIndexOf(row);
            return i >= 0 && !cardMode ? view.Rows[i].Height : Math.Max(DisplayLayout.Override.DefaultRowHeight, 20);
        }
        internal void ApplyRowHeight(UltraGridRow row)
        {
            int i = DisplayIndexOf(row);
            if (i >= 0 && !cardMode && row.ExplicitHeight > 0) view.Rows[i].Height = row.ExplicitHeight;
        }
        #endregion

        #region mapping
        private DisplayItem ItemAt(int rowIndex) => rowIndex >= 0 && rowIndex < items.Count ? items[rowIndex] : null;
        private UltraGridRow CardRowAt(int columnIndex) => columnIndex >= 1 && columnIndex < view.Columns.Count ? view.Columns[columnIndex].Tag as UltraGridRow : null;

        private UltraGridCell CellAt(int rowIndex, int columnIndex)
        {
            var it = ItemAt(rowIndex);
            if (it == null || it.Kind != ItemKind.Data || columnIndex < 0) return null;
            if (cardMode)
            {
                var row = CardRowAt(columnIndex);
                return row?.Cells[it.Column];
            }
            var col = columnIndex < view.Columns.Count ? view.Columns[columnIndex].Tag as UltraGridColumn : null;
            return col == null ? null : it.Row.Cells[col];
        }

        private int DisplayIndexOf(UltraGridRow row)
        {
            if (cardMode) { for (int j = 1; j < view.Columns.Count; j++) if (view.Columns[j].Tag == row) return j; return -1; }
            for (int i = 0; i < items.Count; i++) if (items[i].Row == row) return i;
            return -1;
        }

        internal void ActivateRow(UltraGridRow row) => ActivateRowCore(row, ActiveCell?.Column);

        private void ActivateRowCore(UltraGridRow row, UltraGridColumn preferred)
        {
            int i = DisplayIndexOf(row);
            if (i < 0) return;
            try
            {
                if (cardMode)
                {
                    int r = items.FindIndex(x => x.Kind == ItemKind.Data && (preferred == null || x.Column == preferred));
                    if (r < 0) r = items.FindIndex(x => x.Kind == ItemKind.Data);
                    if (r >= 0) view.CurrentCell = view[i, r];
                }
                else
                {
                    int c = preferred != null ? shownColumns.IndexOf(preferred) : -1;
                    if (c < 0) c = view.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).Select(x => x.Index).DefaultIfEmpty(-1).First();
                    if (c >= 0) view.CurrentCell = view[c, i];
                }
            }
            catch (InvalidOperationException) { }
        }

        internal void ActivateCell(UltraGridCell cell)
        {
            int i = DisplayIndexOf(cell.Row);
            if (i < 0) return;
            if (cardMode) { int r = items.FindIndex(x => x.Column == cell.Column); if (r >= 0) view.CurrentCell = view[i, r]; }
            else { int c = shownColumns.IndexOf(cell.Column); if (c >= 0) view.CurrentCell = view[c, i]; }
        }

        internal void OnRowSelectedSet(UltraGridRow row)
        {
            if (building) return;
            building = true;
            try { SyncSelected(row); } finally { building = false; }
            AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
        }

        private void SyncSelected(UltraGridRow row)
        {
            int i = DisplayIndexOf(row);
            if (i < 0 || cardMode) return;
            view.Rows[i].Selected = row.Selected;
        }

        internal bool IsInEditMode(UltraGridCell cell) =>
            (hostedCell == cell) || (view.IsCurrentCellInEditMode && ActiveCell == cell);

        /// <summary>Writes the value being edited into the list object without leaving edit mode.</summary>
        internal void CommitPending()
        {
            if (hostedCell != null) WriteHosted();
            if (view.IsCurrentCellInEditMode) view.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>Ends the edit of the active cell and writes the value into the list object.</summary>
        internal void CommitEdit()
        {
            if (writing) return;
            EndHostedEdit();
            if (view.IsCurrentCellInEditMode)
            {
                if (!view.EndEdit()) view.CancelEdit();
            }
        }
        #endregion

        #region view events
        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var it = ItemAt(e.RowIndex);
            if (it == null) return;
            if (it.Kind == ItemKind.GroupHeader || it.Kind == ItemKind.CardGroup) { e.Value = e.ColumnIndex == (cardMode ? 0 : FirstVisibleColumn()) ? it.Text : null; return; }
            if (it.Kind == ItemKind.Summary)
            {
                var col = view.Columns[e.ColumnIndex].Tag as UltraGridColumn;
                string text = null;
                if (it.Summaries == null) it.Summaries = ComputeSummaries(DisplayLayout.Bands[0], it.SummaryRows);
                if (col != null) it.Summaries.TryGetValue(col.Key, out text);
                e.Value = text;
                return;
            }
            if (cardMode && e.ColumnIndex == 0) { e.Value = it.Column.Header.Caption; return; }
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            var raw = GetRawValue(cell.Row, cell.Column);
            var dc = view[e.ColumnIndex, e.RowIndex];
            if (dc is DataGridViewCheckBoxCell) e.Value = raw is bool b ? b : raw != null && raw != DBNull.Value && Convert.ToString(raw) != "0" && Convert.ToString(raw) != "";
            else if (cell.Column.Editor != null) e.Value = raw;
            else if (editStart.X == e.ColumnIndex && editStart.Y == e.RowIndex && !(dc is DataGridViewComboBoxCell) && cell.ValueList == null)
                e.Value = raw == null || raw == DBNull.Value ? string.Empty : raw is IFormattable && !(raw is Enum) && !(raw is DateTime) ? ((IFormattable)raw).ToString(null, CultureInfo.CurrentCulture) : FormatValue(cell, raw);
            else e.Value = FormatValue(cell, raw);
        }

        private int FirstVisibleColumn() => view.Columns.Count > 0 ? 0 : -1;

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null || view.EditingControl is ComboBox && cell != comboCell) return; // a combo's text is not this cell's
            object value;
            try { value = ParseText(cell, e.Value); }
            catch (Exception) { return; } // reported in CellValidating
            var old = GetRawValue(cell.Row, cell.Column);
            if (Equals(old, value)) return;
            try { SetRawValue(cell.Row, cell.Column, value); }
            catch (Exception ex) when (!(ex is OutOfMemoryException))
            {
                RaiseDataError(out _);
            }
            var dc = view[e.ColumnIndex, e.RowIndex];
            if (dc is DataGridViewCheckBoxCell || dc is DataGridViewComboBoxCell) CellChange?.Invoke(this, new CellEventArgs(cell));
            if (IsGrouped || DisplayLayout.Bands[0].Summaries.Count > 0) QueueRefresh();
        }

        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (building || !view.IsCurrentCellInEditMode) return;
            if (Equals(Convert.ToString(e.FormattedValue), editStartText)) return;
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null || view[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell) return;
            try { ParseText(cell, e.FormattedValue); }
            catch (Exception)
            {
                var args = RaiseDataError(out bool stay);
                if (args.RestoreOriginalValue) { view.CancelEdit(); }
                else if (stay) e.Cancel = true;
            }
        }

        private CellDataErrorEventArgs RaiseDataError(out bool stay)
        {
            // No message is shown to the user here. The real grid shows an error dialog for a
            // failed update unless a handler turns that off.
            var args = new CellDataErrorEventArgs(false);
            CellDataError?.Invoke(this, args);
            stay = args.StayInEditMode;
            return args;
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null || cell.Hidden || EffectiveActivation(cell) != Activation.AllowEdit) { e.Cancel = true; return; }
            if (cell.Column.Editor != null) { e.Cancel = true; BeginHostedEdit(cell, e.ColumnIndex, e.RowIndex); return; }
            var dc = view[e.ColumnIndex, e.RowIndex];
            if (dc is DataGridViewComboBoxCell) comboCell = cell;
            if (dc is DataGridViewComboBoxCell cb) FillCombo(cb, cell);
            editStartText = null;
            if (dc is DataGridViewTextBoxCell)
            {
                editStart = new Point(e.ColumnIndex, e.RowIndex);
                view.InvalidateCell(dc);
                var raw = GetRawValue(cell.Row, cell.Column);
                editStartText = cell.ValueList != null ? FormatValue(cell, raw) : raw == null || raw == DBNull.Value ? string.Empty : raw is IFormattable && !(raw is Enum) && !(raw is DateTime) ? ((IFormattable)raw).ToString(null, CultureInfo.CurrentCulture) : FormatValue(cell, raw);
            }
            else editStartText = Convert.ToString(FormatValue(cell, GetRawValue(cell.Row, cell.Column)));
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (hookedEditControl != null)
            {
                hookedEditControl.TextChanged -= OnEditTextChanged;
                if (hookedEditControl is ComboBox old) { old.DropDownClosed -= OnListCloseUp; old.SelectionChangeCommitted -= OnEditTextChanged; }
            }
            hookedEditControl = e.Control;
            if (e.Control is ComboBox cb)
            {
                cb.DropDownClosed += OnListCloseUp;
                cb.SelectionChangeCommitted += OnEditTextChanged;
            }
            else
            {
                e.Control.TextChanged += OnEditTextChanged;
                if (e.Control is TextBox tb)
                {
                    var cell = ActiveCell;
                    tb.MaxLength = cell != null && cell.Column.MaxLength > 0 ? cell.Column.MaxLength : 32767;
                    if (cell != null && editStart.X >= 0) tb.Text = Convert.ToString(view.CurrentCell.Value);
                }
            }
        }

        private void OnEditTextChanged(object sender, EventArgs e)
        {
            var cell = ActiveCell;
            // Mono's combo box editing control does not mark the cell dirty when an item is picked, so the
            // pick is written here to the cell whose edit began.
            if (sender is ComboBox box && comboCell != null && !building)
            {
                var c = comboCell;
                try { var v = ParseText(c, box.Text); if (!Equals(v, GetRawValue(c.Row, c.Column))) { SetRawValue(c.Row, c.Column, v); CellChange?.Invoke(this, new CellEventArgs(c)); } }
                catch (FormatException) { }
            }
            if (cell != null && !building && !(sender is ComboBox)) CellChange?.Invoke(this, new CellEventArgs(cell));
        }

        private void OnListCloseUp(object sender, EventArgs e)
        {
            var cell = ActiveCell;
            if (cell != null) AfterCellListCloseUp?.Invoke(this, new CellEventArgs(cell));
        }

        private void OnDirtyStateChanged(object sender, EventArgs e)
        {
            var dc = view.CurrentCell;
            if (dc == null || !view.IsCurrentCellDirty || !(dc is DataGridViewCheckBoxCell || dc is DataGridViewComboBoxCell)) return;
            view.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (building) return;
            var cell = ActiveCell;
            // This is raised only after the current cell has already moved, and its Cancel is not
            // read, so a handler cannot keep the old cell active as it can in the real grid.
            if (lastActiveCell != null && lastActiveCell != cell) BeforeCellDeactivate?.Invoke(this, new CancelEventArgs());
            if (cell != null && cell != lastActiveCell)
            {
                var args = new CancelableCellEventArgs(cell);
                // A Cancel set by a handler is ignored in this stub; in the real grid it prevents
                // the cell from being activated.
                BeforeCellActivate?.Invoke(this, args);
            }
            var row = ActiveRow;
            if (row != lastActiveRow)
            {
                (lastActiveRow?.ListObject as IEditableObject)?.EndEdit();
                lastActiveRow = row;
                if (row != null) AfterRowActivate?.Invoke(this, EventArgs.Empty);
            }
            if (cell != null && cell != lastActiveCell) AfterCellActivate?.Invoke(this, EventArgs.Empty);
            lastActiveCell = cell;
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (building) return;
            if (cardMode) { AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridCell))); return; }
            var selected = new HashSet<int>(view.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            if (view.SelectionMode != DataGridViewSelectionMode.FullRowSelect && view.CurrentCell != null) selected.Add(view.CurrentCell.RowIndex);
            for (int i = 0; i < items.Count; i++)
                if (items[i].Row != null) items[i].Row.SetSelectedSilently(selected.Contains(i));
            AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null) DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(cell));
        }

        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null && view[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell && view.IsCurrentCellInEditMode && view.IsCurrentCellDirty)
                view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (cell != null && view[e.ColumnIndex, e.RowIndex] is DataGridViewButtonCell && EffectiveActivation(cell) != Activation.Disabled)
                ClickCellButton?.Invoke(this, new CellEventArgs(cell));
        }

        /// <summary>Check box cells are read-only in the view; a click or Space toggles the value here.</summary>
        private void ToggleCheck(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0 || !(view[columnIndex, rowIndex] is DataGridViewCheckBoxCell)) return;
            var cell = CellAt(rowIndex, columnIndex);
            if (cell == null || cell.Hidden || EffectiveActivation(cell) != Activation.AllowEdit) return;
            var raw = GetRawValue(cell.Row, cell.Column);
            bool current = raw is bool b ? b : raw != null && raw != DBNull.Value && Convert.ToString(raw) != "0" && Convert.ToString(raw) != "";
            try { SetRawValue(cell.Row, cell.Column, !current); }
            catch (Exception ex) when (!(ex is OutOfMemoryException)) { RaiseDataError(out _); }
            view.InvalidateCell(columnIndex, rowIndex);
            CellChange?.Invoke(this, new CellEventArgs(cell));
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null && cell.Column.Editor != null && EffectiveActivation(cell) == Activation.AllowEdit) BeginHostedEdit(cell, e.ColumnIndex, e.RowIndex);
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            var act = EffectiveActivation(cell);
            Appearance app = cell.RawAppearance;
            if (app == null || app.BackColor.IsEmpty)
                app = cell.Column.ValueBasedAppearance?.Resolve(k => ValueByKey(cell.Row, k)) ?? app;
            if (app == null && cell.RawButtonAppearance != null && cell.Column.Style == ColumnStyle.Button) app = cell.RawButtonAppearance;
            if (app == null) app = cell.Column.CellAppearance;
            if (app != null)
            {
                if (!app.BackColor.IsEmpty) e.CellStyle.BackColor = app.BackColor;
                if (!app.ForeColor.IsEmpty) e.CellStyle.ForeColor = app.ForeColor;
                switch (app.TextHAlign)
                {
                    case HAlign.Left: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
                    case HAlign.Center: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
                    case HAlign.Right: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; break;
                }
            }
            if (act == Activation.Disabled) e.CellStyle.ForeColor = SystemColors.GrayText;
            if (cell.Hidden) { e.Value = null; e.FormattingApplied = true; }
            ShowDataError(cell, view[e.ColumnIndex, e.RowIndex]);
        }

        /// <summary>With SupportDataErrorInfo on cells, a cell shows the error icon and, as its tool-tip, the text that its row's
        /// IDataErrorInfo gives for its column (set on the view's cell: Mono asks no CellErrorTextNeeded).</summary>
        private void ShowDataError(UltraGridCell cell, DataGridViewCell viewCell)
        {
            var mode = DisplayLayout.Override.SupportDataErrorInfo;
            string text = null;
            // Row errors (RowsOnly, or the row part of RowsAndCells) are not shown in this stub;
            // the real grid shows them as an icon in the row selector.
            if ((mode == SupportDataErrorInfo.CellsOnly || mode == SupportDataErrorInfo.RowsAndCells) && !cell.Hidden
                && cell.Row.ListObject is IDataErrorInfo info && properties.TryGetValue(cell.Column.Key, out var pd)) text = info[pd.Name];
            if ((viewCell.ErrorText ?? "") != (text ?? "")) viewCell.ErrorText = text;
        }

        private object ValueByKey(UltraGridRow row, string key)
        {
            PropertyDescriptor pd;
            if (row.ListObject == null || !properties.TryGetValue(key, out pd)) return null;
            try { return pd.GetValue(row.ListObject); } catch { return null; }
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var cell = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? CellAt(e.RowIndex, e.ColumnIndex) : null;
            var editor = cell?.Column.Editor;
            if (editor == null || cell == hostedCell) return;
            e.PaintBackground(e.ClipBounds, true);
            var value = GetRawValue(cell.Row, cell.Column);
            var rect = e.CellBounds;
            rect.Inflate(-1, -1);
            editor.PaintValue(e.Graphics, rect, value, e.CellStyle.BackColor, cell, this);
            // The cell's check, as in the cells that the view paints: its error icon, the error text as its tool-tip.
            if (!string.IsNullOrEmpty(view[e.ColumnIndex, e.RowIndex].ErrorText)) e.Paint(e.CellBounds, DataGridViewPaintParts.ErrorIcon);
            e.Handled = true;
        }
        #endregion

        #region hosted control editor (ControlContainerEditor)
        private void BeginHostedEdit(UltraGridCell cell, int col, int row)
        {
            if (hostedCell == cell) return;
            EndHostedEdit();
            var editor = cell.Column.Editor;
            var ctl = editor?.EditingControl;
            if (ctl == null) return;
            hostedEditor = editor;
            hostedCell = cell;
            editor.SetEditorValue(GetRawValue(cell.Row, cell.Column));
            var rect = view.GetCellDisplayRectangle(col, row, false);
            if (ctl.Parent != view) { ctl.Parent?.Controls.Remove(ctl); view.Controls.Add(ctl); }
            ctl.Bounds = rect;
            ctl.Visible = true;
            ctl.BringToFront();
            ctl.Leave += OnHostedLeave;
            // Hooked before the focus, which checks a radio button, so that change is written at once too.
            editor.ValueChangedHook = () => { var c = hostedCell; if (c != null) { WriteHosted(); CellChange?.Invoke(this, new CellEventArgs(c)); } };
            ctl.Focus();
            if (hostedCell == cell && editor.EnterEditModeMouseBehavior == EnterEditModeMouseBehavior.EnterEditModeAndClick)
            {
                if (ctl is RadioButton rb) rb.Checked = true;
                else if (ctl is CheckBox ck) ck.Checked = !ck.Checked;
            }
        }

        // A click on another hosted cell starts its edit before this runs: only the edit of the control
        // that lost the focus is ended.
        private void OnHostedLeave(object sender, EventArgs e) => BeginInvoke(new Action(() => { if (hostedEditor?.EditingControl == sender) EndHostedEdit(); }));

        private void WriteHosted()
        {
            if (hostedCell == null) return;
            try
            {
                var v = hostedEditor.GetEditorValue();
                if (!Equals(v, GetRawValue(hostedCell.Row, hostedCell.Column))) SetRawValue(hostedCell.Row, hostedCell.Column, v);
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException)) { RaiseDataError(out _); }
        }

        private void EndHostedEdit()
        {
            if (hostedCell == null) return;
            WriteHosted();
            var ctl = hostedEditor.EditingControl;
            ctl.Leave -= OnHostedLeave;
            hostedEditor.ValueChangedHook = null;
            ctl.Visible = false;
            hostedCell = null;
            hostedEditor = null;
            view.Invalidate();
        }
        #endregion

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); view.Font = Font; }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); view.Enabled = Enabled; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (bindPending) { bindPending = false; Bind(); } else if (view.Columns.Count == 0) RefreshView(); }

        internal void RaiseRowLayoutItemResized(object item) => AfterRowLayoutItemResized?.Invoke(this, new AfterRowLayoutItemResizedEventArgs(item));
    }
}
