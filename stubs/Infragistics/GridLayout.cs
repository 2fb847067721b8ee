// Stand-in for the Infragistics UltraWinGrid layout model: layout, override, bands, columns, headers,
// groups, summaries and value-list registry. Plain data read by the stand-in UltraGrid when it renders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, FixedAddRowOnTop, FixedAddRowOnBottom }
    public enum AllowRowSummaries { Default, True, False, SingleSummary, BasedOnDataType }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum ButtonDisplayStyle { OnMouseEnter, Always, OnCellActivate, OnRowActivate }
    public enum CardStyle { StandardLabels, MergedLabels, Compressed, VariableHeight }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum ColumnStyle { Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, DateWithoutDropDown, DateTime, DateTimeWithoutDropDown, Time, TimeWithSpin, Double, DoubleNonNegative, DoublePositive, Integer, IntegerNonNegative, IntegerPositive, Currency, URL, FormattedText }
    public enum GroupByMode { Default, Value, Text, Date, Hour, Month, Year, FirstCharacter }
    public enum GroupByRowInitialExpansionState { Default, Collapsed, Expanded }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum LabelPosition { Default, None, Left, Top, Right, Bottom, LabelOnly }
    public enum NewColumnLoadStyle { Show, Hide }
    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }
    public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }
    public enum RowSizing { Default, Fixed, Free, AutoFixed, AutoFree, Sychronized }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Immediate, Deferred }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
    public enum SelectType { Default, None, Single, Extended, ExtendedAutoDrag, SingleAutoDrag }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    [Flags] public enum SummaryDisplayAreas { None = 0, Top = 1, TopFixed = 2, Bottom = 4, BottomFixed = 8, GroupByRowsFooter = 16, InGroupByRows = 32, HideDataRowFooters = 64, RootRowsFootersOnly = 128, Default = 256 }
    public enum SummaryPosition { Left, Center, Right, UseSummaryPositionColumn }
    public enum SummaryType { Average, Count, Custom, External, Formula, Maximum, Minimum, Sum }
    public enum SupportDataErrorInfo { Default, None, RowsOnly, CellsOnly, RowsAndCells }
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }
    public enum UpdateMode { Default, OnCellChange, OnRowChange, OnUpdate, OnCellChangeOrLostFocus, OnRowChangeOrLostFocus }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum UltraGridAction { ExitEditMode, EnterEditMode, CommitRow, UndoCell, UndoRow, NextRow, PrevRow, NextCell, PrevCell, FirstRowInBand, LastRowInBand }

    /// <summary>The grid's layout: bands, value lists, override and appearance settings.</summary>
    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGrid grid) { Grid = grid; Bands = new BandsCollection(this); }
        internal UltraGrid Grid { get; }
        public BandsCollection Bands { get; }
        public BandsCollection BandsSerializer => Bands;
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public NewColumnLoadStyle NewColumnLoadStyle { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public Color DefaultSelectedForeColor { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        private ViewStyleBand viewStyleBand;
        public ViewStyleBand ViewStyleBand { get { return viewStyleBand; } set { viewStyleBand = value; Grid?.RefreshView(); } }
        public UltraGridRow ActiveRow => Grid?.ActiveRow;
        /// <summary>
        /// Both arguments are ignored in this stub, which always calls the grid's own resize. In
        /// Infragistics, type chooses which rows are measured and sizeHiddenColumns whether hidden
        /// columns are sized.
        /// </summary>
        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType type) => Grid?.AutoResizeColumns();
    }

    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance SummaryValueAppearance { get; set; }
        public Appearance DataErrorCellAppearance { get; set; }
        public Appearance DataErrorRowAppearance { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public int DefaultRowHeight { get; set; }
        public RowSizing RowSizing { get; set; }
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
        public int SummaryFooterSpacingBefore { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class CardSettings
    {
        public bool ShowCaption { get; set; } = true;
        public bool AutoFit { get; set; }
        public CardStyle Style { get; set; }
        public bool AllowSizing { get; set; } = true;
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly UltraGridLayout layout;
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();
        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
        public int Count => bands.Count;
        /// <summary>
        /// Reading past the end silently appends placeholder bands named "Band n" until the index
        /// exists, unlike Infragistics, which throws for an index out of range.
        /// </summary>
        public UltraGridBand this[int index]
        {
            get
            {
                while (bands.Count <= index) bands.Add(new UltraGridBand("Band " + bands.Count, -1) { Layout = layout });
                return bands[index];
            }
        }
        public void Add(UltraGridBand band)
        {
            band.Layout = layout;
            band.FromDesigner = true;
            // Add fills the slot of the first placeholder band created by the indexer, so a
            // designer band can take a position that earlier code already read, rather than only
            // appending as the Infragistics collection does.
            int auto = bands.FindIndex(b => !b.FromDesigner);
            if (auto >= 0) bands[auto] = band; else bands.Add(band);
            layout.Grid?.RefreshView();
        }
        public IEnumerator<UltraGridBand> GetEnumerator() => bands.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => bands.GetEnumerator();
    }

    /// <summary>A band: the designer's column set of one list level, with groups, summaries and card settings.</summary>
    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection(this);
            Groups = new GroupsCollection(this);
            Summaries = new SummarySettingsCollection(this);
        }
        internal bool FromDesigner { get; set; }
        internal UltraGridLayout Layout { get; set; }
        public string Key { get; }
        public ColumnsCollection Columns { get; }
        public GroupsCollection Groups { get; }
        public SummarySettingsCollection Summaries { get; }
        public CardSettings CardSettings { get; } = new CardSettings();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        private bool cardView;
        public bool CardView { get { return cardView; } set { cardView = value; Layout?.Grid?.RefreshView(); } }
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public string SummaryFooterCaption { get; set; }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand band) { Band = band; }
        internal UltraGridBand Band { get; }
        public int Count => columns.Count;
        public UltraGridColumn this[int index] => columns[index];
        public UltraGridColumn this[string key]
        {
            get
            {
                var c = columns.FirstOrDefault(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase));
                if (c == null) throw new ArgumentException("Key not found: " + key, nameof(key));
                return c;
            }
        }
        public bool Exists(string key) => columns.Any(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase));
        public void AddRange(object[] range) { foreach (UltraGridColumn c in range) Add(c); }
        public UltraGridColumn Add(UltraGridColumn column)
        {
            column.Band = Band;
            column.Index = columns.Count;
            columns.Add(column);
            return column;
        }
        public IEnumerator<UltraGridColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => columns.GetEnumerator();
    }

    public class RowLayoutColumnInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public LabelPosition LabelPosition { get; set; }
        public int ParentGroupIndex { get; set; } = -1;
        public string ParentGroupKey { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
    }

    public class RowLayoutGroupInfo
    {
        public int LabelSpan { get; set; }
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public int ParentGroupIndex { get; set; } = -1;
        public string ParentGroupKey { get; set; }
        public Size PreferredLabelSize { get; set; }
    }

    public class ColumnHeader
    {
        internal ColumnHeader(UltraGridColumn column) { Column = column; }
        public UltraGridColumn Column { get; }
        private string caption;
        public string Caption { get { return caption ?? Column.Key; } set { caption = value; Column.Band?.Layout?.Grid?.UpdateCaption(Column); } }
        public int VisiblePosition { get; set; }
        // Read by reflection (non-public) by the framework's ControlManager.
        internal RowLayoutColumnInfo RowLayoutColumnInfo => Column.RowLayoutColumnInfo;
    }

    public class GroupHeader
    {
        public string Caption { get; set; }
    }

    public class UltraGridGroup
    {
        public UltraGridGroup(string key, int id) { Key = key; }
        public string Key { get; set; }
        public GroupHeader Header { get; } = new GroupHeader();
        public RowLayoutGroupInfo RowLayoutGroupInfo { get; } = new RowLayoutGroupInfo();
    }

    public class GroupsCollection : IEnumerable<UltraGridGroup>
    {
        private readonly List<UltraGridGroup> groups = new List<UltraGridGroup>();
        internal GroupsCollection(UltraGridBand band) { }
        public int Count => groups.Count;
        public UltraGridGroup this[int index] => groups[index];
        /// <summary>
        /// An unknown key gives null here, with a case-sensitive match, unlike Columns in this stub
        /// and the Infragistics keyed collections, which throw for a missing key.
        /// </summary>
        public UltraGridGroup this[string key] => groups.FirstOrDefault(g => g.Key == key);
        public void AddRange(UltraGridGroup[] range) => groups.AddRange(range);
        public IEnumerator<UltraGridGroup> GetEnumerator() => groups.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => groups.GetEnumerator();
    }

    /// <summary>A grid column; Key is the property name of the list item.</summary>
    public class UltraGridColumn
    {
        public UltraGridColumn(string key) { Key = key; Header = new ColumnHeader(this); }
        /// <summary>
        /// visiblePosition is dropped by this stub, so Header.VisiblePosition stays 0; Infragistics
        /// places the column header by it.
        /// </summary>
        public UltraGridColumn(string key, int visiblePosition, int valueListId) : this(key) { ValueListId = valueListId; }
        /// <summary>
        /// visiblePosition and sortIndex are dropped here, and valueList is used only when it is an
        /// int id. Any other value-list object is lost, whereas Infragistics keeps the header
        /// position, sort order and value list.
        /// </summary>
        public UltraGridColumn(string key, int visiblePosition, object valueList, int sortIndex, SortIndicator sortIndicator, bool isGroupByColumn) : this(key)
        {
            SortIndicator = sortIndicator;
            IsGroupByColumn = isGroupByColumn;
            if (valueList is int id) ValueListId = id;
        }
        internal int ValueListId { get; } = -1;
        internal UltraGridBand Band { get; set; }
        internal void Changed() => Band?.Layout?.Grid?.RefreshView();
        public string Key { get; }
        public int Index { get; internal set; }
        public ColumnHeader Header { get; }
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();
        public SortIndicator SortIndicator { get; set; }
        public bool IsGroupByColumn { get; set; }
        private bool hidden;
        public bool Hidden { get { return hidden; } set { if (hidden != value) { hidden = value; Changed(); } } }
        private int width;
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        private string format;
        public string Format { get { return format; } set { format = value; Changed(); } }
        private string nullText;
        public string NullText { get { return nullText; } set { nullText = value; Changed(); } }
        private ColumnStyle style;
        public ColumnStyle Style { get { return style; } set { style = value; Changed(); } }
        private Activation cellActivation;
        public Activation CellActivation { get { return cellActivation; } set { if (cellActivation != value) { cellActivation = value; if (Band != null && Band.CardView) Band.Layout?.Grid?.OnCardActivationChanged(); else Changed(); } } }
        public Appearance CellAppearance { get; set; }
        public Appearance CellButtonAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public string MaskInput { get; set; }
        public MaskMode MaskDataMode { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public MaskMode MaskClipMode { get; set; }
        public object EditorComponent { get; set; }
        public int MaxLength { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public GroupByMode GroupByMode { get; set; }
        public IComparer SortComparer { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public ConditionValueAppearance ValueBasedAppearance { get; set; }
        private UltraWinEditors.ControlContainerEditor editor;
        public UltraWinEditors.ControlContainerEditor Editor { get { return editor; } set { editor = value; Changed(); } }
        private IValueList valueList;
        public IValueList ValueList
        {
            get
            {
                if (valueList == null && ValueListId != -1)
                    valueList = Band?.Layout?.ValueLists.FirstOrDefault(v => v.Id == ValueListId);
                return valueList;
            }
            set { valueList = value; Changed(); }
        }
    }

    public class ValueListsCollection : IEnumerable<ValueList>
    {
        private readonly List<ValueList> lists = new List<ValueList>();
        public int Count => lists.Count;
        public ValueList this[int index] => lists[index];
        public ValueList this[string key]
        {
            get
            {
                var v = lists.FirstOrDefault(x => x.Key == key);
                if (v == null) throw new ArgumentException("Key not found: " + key, nameof(key));
                return v;
            }
        }
        public bool Exists(string key) => lists.Any(x => x.Key == key);
        public ValueList Add(string key) { var v = new ValueList { Key = key }; lists.Add(v); return v; }
        public void AddRange(ValueList[] range) => lists.AddRange(range);
        public IEnumerator<ValueList> GetEnumerator() => lists.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => lists.GetEnumerator();
    }

    /// <summary>A summary over one column shown in the footer (and per group) of a grid.</summary>
    public class SummarySettings
    {
        /// <summary>
        /// This stub keeps only the key, type, source column key and position settings. The custom
        /// calculator, the column and band indexes and the in-band flags are ignored, whereas
        /// Infragistics uses the calculator for Custom summaries and ties the summary to its source
        /// column and band.
        /// </summary>
        public SummarySettings(string key, SummaryType summaryType, object customSummaryCalculator, string sourceColumnKey, int sourceColumnIndex, bool sourceColumnIsInBand,
            string bandKey, int bandIndex, SummaryPosition summaryPosition, string summaryPositionColumnKey, int summaryPositionColumnIndex, bool summaryPositionColumnIsInBand)
        {
            Key = key; SummaryType = summaryType; SourceColumnKey = sourceColumnKey; SummaryPosition = summaryPosition; SummaryPositionColumnKey = summaryPositionColumnKey;
        }
        public string Key { get; }
        public SummaryType SummaryType { get; }
        public string SourceColumnKey { get; }
        public SummaryPosition SummaryPosition { get; }
        public string SummaryPositionColumnKey { get; }
        public string DisplayFormat { get; set; }
        public Appearance Appearance { get; set; }
        public Appearance GroupBySummaryValueAppearance { get; set; }
    }

    public class SummarySettingsCollection : IEnumerable<SummarySettings>
    {
        private readonly List<SummarySettings> items = new List<SummarySettings>();
        internal SummarySettingsCollection(UltraGridBand band) { }
        public int Count => items.Count;
        public SummarySettings this[int index] => items[index];
        public SummarySettings this[string key]
        {
            get
            {
                var s = items.FirstOrDefault(x => x.Key == key);
                if (s == null) throw new ArgumentException("Key not found: " + key, nameof(key));
                return s;
            }
        }
        public void AddRange(SummarySettings[] range) => items.AddRange(range);
        public IEnumerator<SummarySettings> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>The value of one summary for one set of rows (a group or the root rows).</summary>
    public class SummaryValue
    {
        internal SummaryValue(SummarySettings settings, RowsCollection parentRows, object value) { SummarySettings = settings; ParentRows = parentRows; Value = value; }
        public SummarySettings SummarySettings { get; }
        public string Key => SummarySettings.Key;
        public RowsCollection ParentRows { get; }
        public object Value { get; private set; }
        public void SetExternalSummaryValue(object value) => Value = value;
    }
}
