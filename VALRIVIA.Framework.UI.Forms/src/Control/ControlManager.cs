/*
 * Applies localized resource entries to a form and its controls, and reads some of them back from
 * Infragistics grids. Load() starts at Target and walks the control tree. It looks up each item in
 * Resource by a (form name, control name) key and copies text, tool tip, enabled and visible
 * settings. Grids branch to Load(grid), which reads four-part (form, grid, column, row) keys for
 * headers, groups, columns, rows and cells, then hooks row and layout events that enforce minimum
 * sizes. Save(grid) writes header, group and drop-down column entries back under the same keys.
 * Load, Load(grid) and the event handlers return early when Resource is null; Save does not check
 * it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    /// <summary>
    /// コントロールのプロパティ設定を管理するクラスです。
    /// </summary>
    public class ControlManager
    {
        /// <summary>
        /// コントロールのプロパティ設定収集クラスを取得または設定します。
        /// </summary>
        private VALRIVIA.Framework.Globalization.Localizer.ResourceCollection _resource = null;

        /// <summary>
        /// コントロールのプロパティ設定収集クラスを取得または設定します。
        /// </summary>
        public VALRIVIA.Framework.Globalization.Localizer.ResourceCollection Resource
        {
            get { return this._resource; }
            set { this._resource = value; }
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public ControlManager() : this(null) { }

        /// <summary>
        /// 指定された引数を利用して初期化を行います。
        /// </summary>
        /// <param name="resource">Resource（コントロールのプロパティ設定収集クラス）をセットします。</param>
        public ControlManager(VALRIVIA.Framework.Globalization.Localizer.ResourceCollection resource)
        {
            this._resource = resource;
        }

        /// <summary>
        /// 設定を適用するフォームを取得または設定します。
        /// </summary>
        public System.Windows.Forms.Control Target { get; set; }

        /// <summary>
        /// Target のフォームに設定を行います。フォームとコントロールは（フォーム名、コントロール名）、
        /// フォームのタイトルは（フォーム名、フォーム名）、ツールストリップの項目と DataGridView の列見出しは
        /// （フォーム名、項目名・列名）のエントリを適用し、グリッドには Load(grid) を行います。
        /// </summary>
        public void Load()
        {
            // Both are needed because every lookup key starts with Target.Name; with either
            // missing, nothing on the form is changed.
            if (this.Resource == null || this.Target == null) { return; }

            this.SetEntity(this.Target, this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(this.Target.Name, this.Target.Name)));
            this.LoadControls(this.Target.Controls);
        }

        /// <summary>
        /// Recurses depth-first through the control tree. Every key uses Target.Name as its window
        /// part, so controls nested in panels or other containers are still looked up under the
        /// form, not under their parent.
        /// </summary>
        private void LoadControls(System.Windows.Forms.Control.ControlCollection controls)
        {
            foreach (System.Windows.Forms.Control control in controls)
            {
                // A grid goes only to Load(grid) and is then skipped: it gets no two-part
                // SetEntity here, and its child controls are not walked. Load(grid) builds its
                // keys from the grid's FindForm() name rather than Target.Name.
                if (control is UltraGrid)
                {
                    this.Load(control);
                    continue;
                }
                this.SetEntity(control, this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(this.Target.Name, control.Name)));
                // A tool strip first gets its own entry, then its items. The items are not in
                // Controls, so they need the separate LoadItems walk.
                if (control is ToolStrip)
                {
                    this.LoadItems(((ToolStrip)control).Items);
                }
                if (control is DataGridView)
                {
                    // Column headers are keyed (form name, column name), as tool-strip items are.
                    foreach (DataGridViewColumn column in ((DataGridView)control).Columns)
                    {
                        VALRIVIA.Framework.Globalization.Localizer.ResourceEntity entity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(this.Target.Name, column.Name));
                        if (entity != null && entity.Text != null) { column.HeaderText = entity.Text; }
                    }
                }
                // Recursion runs for every non-grid control, tool strips and DataGridViews
                // included, so controls nested inside them are reached too.
                this.LoadControls(control.Controls);
            }
        }

        /// <summary>
        /// Walks tool-strip items and, through DropDownItems, every submenu level below them. Items
        /// take only Text and ToolTipText; any Enabled or Visible values in their entries are
        /// ignored. Item tips go on the item's own ToolTipText, not on the shared ToolTip
        /// component.
        /// </summary>
        private void LoadItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                VALRIVIA.Framework.Globalization.Localizer.ResourceEntity entity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(this.Target.Name, item.Name));
                if (entity != null && entity.Text != null) { item.Text = entity.Text; }
                if (entity != null && entity.ToolTipText != null) { item.ToolTipText = entity.ToolTipText; }
                if (item is ToolStripDropDownItem)
                {
                    this.LoadItems(((ToolStripDropDownItem)item).DropDownItems);
                }
            }
        }

        /// <summary>
        /// Applies one two-part entry to a control. Each part is optional: a null Text or
        /// ToolTipText, or an Enabled or Visible with no value, leaves that property as it is. An
        /// entry can therefore override a single property.
        /// </summary>
        private void SetEntity(System.Windows.Forms.Control control, VALRIVIA.Framework.Globalization.Localizer.ResourceEntity entity)
        {
            if (entity == null) { return; }

            if (entity.Text != null) { control.Text = entity.Text; }
            if (entity.ToolTipText != null)
            {
                // One ToolTip component is created the first time it is needed and is shared by
                // every control this manager touches. SetToolTip on the same control replaces its
                // earlier text.
                if (this._toolTip == null) { this._toolTip = new System.Windows.Forms.ToolTip(); }
                this._toolTip.SetToolTip(control, entity.ToolTipText);
            }
            if (entity.Enabled.HasValue) { control.Enabled = entity.Enabled.Value; }
            if (entity.Visible.HasValue) { control.Visible = entity.Visible.Value; }
        }

        /// <summary>
        /// Created lazily by SetEntity; it stays null until an entry with ToolTipText is met.
        /// </summary>
        private System.Windows.Forms.ToolTip _toolTip;

        /// <summary>
        /// コントロールの設定を行います。
        /// </summary>
        public void Load(System.Windows.Forms.Control baseControl)
        {
            // Target is not used here, so a grid can be set up on its own. Its form must be
            // reachable through FindForm(), because every key begins with that form's name.
            if (this.Resource == null) { return; }

            // Anything that is not an UltraGrid makes this cast throw InvalidCastException.
            UltraGrid grid = (UltraGrid)baseControl;
            try
            {
                // BeginUpdate holds back repainting while many columns, rows and cells change. The
                // finally block runs EndUpdate even if a lookup throws, so the grid is not left
                // frozen.
                grid.BeginUpdate();
                VALRIVIA.Framework.Globalization.Localizer.ResourceEntity resourceEntity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(grid.FindForm().Name, grid.Name));

                if (resourceEntity != null)
                {
                    if (resourceEntity.Text != null) { grid.Text = resourceEntity.Text; }
                    if (resourceEntity.ToolTipText != null)
                    {
                        // A new ToolTip component is made on each call here, separate from the
                        // shared _toolTip used by the other SetEntity.
                        System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
                        toolTip.SetToolTip(grid, resourceEntity.ToolTipText);
                    }
                    if (resourceEntity.Enabled.HasValue) { grid.Enabled = resourceEntity.Enabled.Value; }
                    if (resourceEntity.Visible.HasValue) { grid.Visible = resourceEntity.Visible.Value; }
                }

                // Headerの情報を設定します。（他でやると優先度で上書きされる）
                // Column
                for (int columnIndex = 0; columnIndex <= grid.DisplayLayout.Bands[0].Columns.Count - 1; columnIndex++)
                {
                    int rowIndex = 0;
                    // Header keys put "H" plus the column index in the column part and a fixed "0"
                    // in the row part, so column 3 is looked up as (form, grid, "H3", "0"). When
                    // an entry is found, Caption takes its Text even if that Text is null.
                    VALRIVIA.Framework.Globalization.Localizer.ResourceEntity headerEntity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(grid.FindForm().Name, grid.Name, string.Format("H{0}", columnIndex), string.Format("{0}", rowIndex)));

                    if (headerEntity != null)
                    {
                        grid.DisplayLayout.Bands[0].Columns[columnIndex].Header.Caption = headerEntity.Text;
                    }
                }
                // Group
                for (int groupIndex = 0; groupIndex <= grid.DisplayLayout.Bands[0].Groups.Count - 1; groupIndex++)
                {
                    int rowIndex = 0;
                    // Group headers use "G" plus the group index in the same way; the second group
                    // is (form, grid, "G1", "0").
                    VALRIVIA.Framework.Globalization.Localizer.ResourceEntity groupEntity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(grid.FindForm().Name, grid.Name, string.Format("G{0}", groupIndex), string.Format("{0}", rowIndex)));

                    if (groupEntity != null)
                    {
                        grid.DisplayLayout.Bands[0].Groups[groupIndex].Header.Caption = groupEntity.Text;
                    }
                }

                // Columnの情報を設定します。（他でやると優先度で上書きされる）
                for (int columnIndex = 0; columnIndex <= grid.DisplayLayout.Bands[0].Columns.Count - 1; columnIndex++)
                {
                    // Whole-column settings use the plain index with "*" as the row, e.g. (form,
                    // grid, "2", "*"); GetMinimumWidth tries this same key first. Only band 0 is
                    // read, so child bands take no settings.
                    VALRIVIA.Framework.Globalization.Localizer.ResourceEntity columnEntity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(grid.FindForm().Name, grid.Name, string.Format("{0}", columnIndex), "*"));
                    this.SetEntity(grid.DisplayLayout.Bands[0].Columns[columnIndex], columnEntity);

                    // Only rows present in grid.Rows at this moment are covered. Rows added later
                    // are reached only by the InitializeRow handler, and only for height.
                    for (int rowIndex = 0; rowIndex <= grid.Rows.Count - 1; rowIndex++)
                    {
                        // Row keys put "*" in the column part, e.g. (form, grid, "*", "4"). The
                        // key does not depend on columnIndex, so the same row entry is looked up
                        // and applied once for every column.
                        VALRIVIA.Framework.Globalization.Localizer.ResourceEntity rowEntity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(grid.FindForm().Name, grid.Name, "*", string.Format("{0}", rowIndex)));
                        this.SetEntity(grid.Rows[rowIndex], rowEntity);

                        // Cell keys combine both indexes: column 2 of row 4 is (form, grid, "2",
                        // "4"). The cell entry is applied after the row entry, so it can set a
                        // cell read-only or hidden within an otherwise editable row.
                        VALRIVIA.Framework.Globalization.Localizer.ResourceEntity cellEntity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(grid.FindForm().Name, grid.Name, string.Format("{0}", columnIndex), string.Format("{0}", rowIndex)));
                        this.SetEntity(grid.Rows[rowIndex].Cells[columnIndex], cellEntity);
                    }
                }

                // Each call adds another subscription to each event. Calling Load twice on one
                // grid makes both handlers run twice per event.
                grid.InitializeRow += new InitializeRowEventHandler(OnInitializeRow);
                grid.AfterRowLayoutItemResized += new AfterRowLayoutItemResizedEventHandler(OnRowLayoutItemResized);

                // Runs last, so minimum widths are checked against the widths left after the
                // column entries above were applied.
                this.InitializeColumn(grid);
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// コントロールの設定を保存します。
        /// </summary>
        public void Save(System.Windows.Forms.Control baseControl)
        {
            // Resource is not checked, so it must be set before any caption or drop-down column is
            // stored. The keys written mirror the ones Load(grid) reads: "H{i}"/"0" for headers,
            // "G{i}"/"0" for groups and "{i}"/"*" for columns.
            UltraGrid grid = (UltraGrid)baseControl;
            try
            {
                // Headerの情報を保持します。
                for (int columnIndex = 0; columnIndex <= grid.DisplayLayout.Bands[0].Columns.Count - 1; columnIndex++)
                {
                    int rowIndex = 0;
                    string caption = grid.DisplayLayout.Bands[0].Columns[columnIndex].Header.Caption;
                    // Null or empty captions are not stored, so a later Load leaves those headers
                    // unchanged.
                    if (!string.IsNullOrEmpty(caption))
                    {
                        VALRIVIA.Framework.Globalization.Localizer.ResourceEntity headerEntity = new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity();
                        headerEntity.Window = grid.FindForm().Name;
                        headerEntity.Control = grid.Name;
                        headerEntity.Column = string.Format("H{0}", columnIndex);
                        headerEntity.Row = string.Format("{0}", rowIndex);
                        headerEntity.Text = caption;
                        this.Resource.Add(headerEntity);
                    }
                }
                for (int groupIndex = 0; groupIndex <= grid.DisplayLayout.Bands[0].Groups.Count - 1; groupIndex++)
                {
                    int rowIndex = 0;
                    string caption = grid.DisplayLayout.Bands[0].Groups[groupIndex].Header.Caption;
                    if (!string.IsNullOrEmpty(caption))
                    {
                        VALRIVIA.Framework.Globalization.Localizer.ResourceEntity headerEntity = new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity();
                        headerEntity.Window = grid.FindForm().Name;
                        headerEntity.Control = grid.Name;
                        headerEntity.Column = string.Format("G{0}", groupIndex);
                        headerEntity.Row = string.Format("{0}", rowIndex);
                        headerEntity.Text = caption;
                        this.Resource.Add(headerEntity);
                    }
                }

                // Only columns for which GetEntity builds an entry are stored, which means columns
                // styled DropDown; their entries carry the value-list items.
                for (int columnIndex = 0; columnIndex <= grid.DisplayLayout.Bands[0].Columns.Count - 1; columnIndex++)
                {
                    VALRIVIA.Framework.Globalization.Localizer.ResourceEntity columnEntity = this.GetEntity(grid.DisplayLayout.Bands[0].Columns[columnIndex]);

                    if (columnEntity != null)
                    {
                        if (!string.IsNullOrEmpty(columnEntity.Text) || columnEntity.Items != null)
                        {
                            // GetEntity returns an entry without a key, so the window, control,
                            // column and row parts are filled in here before it is added.
                            columnEntity.Window = grid.FindForm().Name;
                            columnEntity.Control = grid.Name;
                            columnEntity.Column = string.Format("{0}", columnIndex);
                            columnEntity.Row = "*";
                            this.Resource.Add(columnEntity);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Columnのデータを取得します。
        /// </summary>
        private VALRIVIA.Framework.Globalization.Localizer.ResourceEntity GetEntity(UltraGridColumn column)
        {
            // Builds an entry only for columns styled DropDown; every other style, including
            // DropDownList, yields null. A DropDown column with no ValueList still gets an entry,
            // with no items, because the loop condition stops at once.
            VALRIVIA.Framework.Globalization.Localizer.ResourceEntity entity = null;

            switch (column.Style)
            {
                case Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown:
                    List<VALRIVIA.Framework.Globalization.Localizer.ResourceItem> items = new List<VALRIVIA.Framework.Globalization.Localizer.ResourceItem>();
                    for (int valueIndex = 0; column.ValueList != null && valueIndex < column.ValueList.ItemCount; valueIndex++)
                    {
                        // Each item keeps both the display text and the underlying data value
                        // found at one position of the value list.
                        string text = column.ValueList.GetText(valueIndex);
                        object value = column.ValueList.GetValue(valueIndex);
                        items.Add(new VALRIVIA.Framework.Globalization.Localizer.ResourceItem(text, value));
                    }
                    entity = new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity();
                    entity.Items.AddRange(items);
                    break;
            }

            return entity;
        }

        /// <summary>
        /// Columnの情報からデータを設定します。
        /// </summary>
        private void SetEntity(UltraGridColumn column, VALRIVIA.Framework.Globalization.Localizer.ResourceEntity entity)
        {
            // Enabled=false makes the column's cells non-editable through NoEdit, while
            // Enabled=true leaves CellActivation as it was and so cannot undo an earlier NoEdit.
            // Visible maps inversely onto Hidden, and MinimumWidth onto MinWidth.
            if (entity == null) { return; }

            if (entity.Enabled.HasValue)
            {
                if (!entity.Enabled.Value)
                {
                    column.CellActivation = Activation.NoEdit;
                }
            }
            if (entity.Visible.HasValue)
            {
                column.Hidden = !entity.Visible.Value;
            }
            if (entity.MinimumWidth.HasValue)
            {
                column.MinWidth = entity.MinimumWidth.Value;
            }

            // MaxLength and items apply only to the two drop-down styles; for any other style
            // those parts of the entry are ignored.
            switch (column.Style)
            {
                case Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown:
                case Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList:
                    if (entity.MaxLength.HasValue)
                    {
                        column.MaxLength = entity.MaxLength.Value;
                    }
                    if (entity.Items != null && entity.Items.Count > 0)
                    {
                        // An existing ValueList is reused and its items replaced. A new list is
                        // created only when the column has none, or has a list of another type,
                        // and it then takes the entry's Key.
                        ValueList valueList = column.ValueList as ValueList;
                        if (valueList == null)
                        {
                            valueList = new ValueList();
                            valueList.Key = entity.Key;
                        }
                        // Clearing first makes the entry's items replace the list's contents
                        // instead of adding to them. Each item's Value becomes the stored value,
                        // and its Content's string form becomes the shown text.
                        valueList.ValueListItems.Clear();
                        foreach (VALRIVIA.Framework.Globalization.Localizer.ResourceItem item in entity.Items)
                        {
                            valueList.ValueListItems.Add(item.Value, item.Content.ToString());
                        }

                        column.ValueList = valueList;
                    }
                    break;
            }
        }

        /// <summary>
        /// Rowの情報からデータを設定します。
        /// </summary>
        private void SetEntity(UltraGridRow row, VALRIVIA.Framework.Globalization.Localizer.ResourceEntity entity)
        {
            // Follows the column overload at row level: Enabled=false sets Activation to NoEdit,
            // and Visible toggles Hidden. Rows take no size or list settings here.
            if (entity == null) { return; }

            if (entity.Enabled.HasValue)
            {
                if (!entity.Enabled.Value)
                {
                    row.Activation = Activation.NoEdit;
                }
            }
            if (entity.Visible.HasValue)
            {
                row.Hidden = !entity.Visible.Value;
            }
        }

        /// <summary>
        /// Cellの情報からデータを設定します。
        /// </summary>
        private void SetEntity(UltraGridCell cell, VALRIVIA.Framework.Globalization.Localizer.ResourceEntity entity)
        {
            // Cells get the same Enabled and Visible handling, plus their own value list when the
            // column has a drop-down style. This lets one cell offer choices that differ from its
            // column's list. MaxLength is not applied at cell level.
            if (entity == null) { return; }

            if (entity.Enabled.HasValue)
            {
                if (!entity.Enabled.Value)
                {
                    cell.Activation = Activation.NoEdit;
                }
            }
            if (entity.Visible.HasValue)
            {
                cell.Hidden = !entity.Visible.Value;
            }
            switch (cell.Column.Style)
            {
                case Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown:
                case Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList:
                    if (entity.Items != null && entity.Items.Count > 0)
                    {
                        ValueList valueList = cell.ValueList as ValueList;
                        if (valueList == null)
                        {
                            valueList = new ValueList();
                            valueList.Key = entity.Key;
                        }
                        valueList.ValueListItems.Clear();
                        foreach (VALRIVIA.Framework.Globalization.Localizer.ResourceItem item in entity.Items)
                        {
                            valueList.ValueListItems.Add(item.Value, item.Content.ToString());
                        }

                        cell.ValueList = valueList;
                    }
                    break;
            }
        }

        /// <summary>
        /// Columnの初期化処理を行います。
        /// </summary>
        private void InitializeColumn(UltraGrid control)
        {
            // Widens each band-0 column up to its minimum width. GetMinimumWidth returns -1 when
            // no entry gives a minimum, and no width is below -1, so those columns keep their
            // width. Example: a minimum of 80 with width 60 gives 80, while width 120 stays 120.
            if (this.Resource == null) { return; }
            if (control == null || control.FindForm() == null) { return; }
            if (control.DisplayLayout == null) { return; }


            foreach (UltraGridColumn column in control.DisplayLayout.Bands[0].Columns)
            {
                int width = this.GetMinimumWidth(control, column.Index.ToString());
                if (column.Width < width)
                {
                    column.Width = width;
                }
            }
        }

        /// <summary>
        /// Rowの初期化処理を行います。
        /// </summary>
        private void OnInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Runs as the grid initializes each row, including rows added after Load. Height is
            // raised to the minimum and never lowered; with no entry, the -1 from GetMinimumHeight
            // leaves it unchanged.
            if (this.Resource == null) { return; }

            UltraGrid control = (UltraGrid)sender;
            if (control == null || control.FindForm() == null) { return; }

            int height = this.GetMinimumHeight(control, e.Row.Index.ToString());
            if (e.Row.Height < height)
            {
                e.Row.Height = height;
            }
        }

        /// <summary>
        /// Layoutの初期化処理を行います。
        /// </summary>
        private void OnRowLayoutItemResized(object sender, AfterRowLayoutItemResizedEventArgs e)
        {
            if (this.Resource == null) { return; }

            UltraGrid control = (UltraGrid)sender;
            if (control == null || control.FindForm() == null) { return; }

            UltraGridColumn column = null;
            UltraGridRow row = null;

            // The resized item may be a column, a column header or another layout item. In the
            // last case the row is read by reflection through a non-public Row property; when that
            // property is absent, nothing is resized.
            if (e.RowLayoutItem is UltraGridColumn)
            {
                column = (UltraGridColumn)e.RowLayoutItem;
            }
            else if (e.RowLayoutItem is Infragistics.Win.UltraWinGrid.ColumnHeader)
            {
                column = ((Infragistics.Win.UltraWinGrid.ColumnHeader)e.RowLayoutItem).Column;
            }
            else
            {
                PropertyInfo propertyInfo = e.RowLayoutItem.GetType().GetProperty("Row", BindingFlags.NonPublic | BindingFlags.Instance);
                if (propertyInfo != null)
                {
                    row = propertyInfo.GetValue(e.RowLayoutItem, null) as UltraGridRow;
                }
            }

            if (column != null)
            {
                int width = this.GetMinimumWidth(control, column.Index.ToString());
                // The header's non-public RowLayoutColumnInfo is read by reflection. When its
                // preferred label width is under the minimum, both the column width and the label
                // width are raised to it, and the label height is kept.
                PropertyInfo propertyInfo = column.Header.GetType().GetProperty("RowLayoutColumnInfo", BindingFlags.NonPublic | BindingFlags.Instance);
                RowLayoutColumnInfo rowLayoutColumnInfo = (RowLayoutColumnInfo)propertyInfo.GetValue(column.Header, null);
                if (rowLayoutColumnInfo.PreferredLabelSize.Width < width)
                {
                    column.Width = width;
                    rowLayoutColumnInfo.PreferredLabelSize = new Size(width, rowLayoutColumnInfo.PreferredLabelSize.Height);
                }
            }

            if (row != null)
            {
                // A row resized below its minimum height is set back to it, as in OnInitializeRow.
                int height = this.GetMinimumHeight(control, row.Index.ToString());
                if (row.Height < height)
                {
                    row.Height = height;
                }
            }
        }

        /// <summary>
        /// 最小幅を取得します。
        /// </summary>
        private int GetMinimumWidth(UltraGrid control, string columnIndex)
        {
            // Tries the column-wide entry (form, grid, index, "*") first, then the grid-wide one
            // (form, grid, "*", "*"). Returns -1 when neither exists or the entry found has no
            // MinimumWidth. A column entry without a minimum does not fall through to the
            // grid-wide one.
            VALRIVIA.Framework.Globalization.Localizer.ResourceEntity entity;
            entity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(control.FindForm().Name, control.Name, columnIndex, "*"));
            if (entity == null)
            {
                entity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(control.FindForm().Name, control.Name, "*", "*"));
            }
            if (entity == null || !entity.MinimumWidth.HasValue)
            {
                return -1;
            }
            return entity.MinimumWidth.Value;
        }

        /// <summary>
        /// 最小高さを取得します。
        /// </summary>
        private int GetMinimumHeight(UltraGrid control, string rowIndex)
        {
            // Uses the same order for rows: (form, grid, "*", index) first, then (form, grid, "*",
            // "*"). Returns -1 when no minimum height is found, and a row entry without one does
            // not fall through.
            VALRIVIA.Framework.Globalization.Localizer.ResourceEntity entity;
            entity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(control.FindForm().Name, control.Name, "*", rowIndex));
            if (entity == null)
            {
                entity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(control.FindForm().Name, control.Name, "*", "*"));
            }
            if (entity == null || !entity.MinimumHeight.HasValue)
            {
                return -1;
            }
            return entity.MinimumHeight.Value;
        }
    }
}
