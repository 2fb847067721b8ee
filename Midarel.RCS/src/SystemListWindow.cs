/*
 * Shows the registered systems either as a row list (HorizontalGrid) or as a one-record card view
 * (VerticalGrid) with its unit price grid, and passes every menu and toolbar command to
 * SystemListPresenter. OnLoad creates the presenter, binds the controls to MasterBindingSource,
 * and autosizes the list. The view model reaches the form through ISystemListView.ShowViewModel,
 * which fills both MasterBindingSource and the viewModel field. The selection is kept in step both
 * ways: activating a list row writes viewModel.ActiveItem, and an ActiveItem change from the view
 * model activates the matching row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Midarel.RCS.Controls;
using Midarel.RCS.Extensions;
using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS
{
    /// <summary>
    /// 登録システムの一覧表示を行う画面を表現します。
    /// </summary>
    public partial class SystemListWindow : BaseWindow, ISystemListView, ISettingListView, IManuallyRunnableView
    {
        /// <summary>
        /// Assigned only in InitializePresenter during OnLoad, so any handler below that runs
        /// before load finds it null.
        /// </summary>
        private SystemListPresenter presenter;

        /// <summary>
        /// Set only by ISystemListView.ShowViewModel; HorizontalGrid_AfterRowActivate and
        /// ViewModel_PropertyChanged both dereference it.
        /// </summary>
        private SystemListViewModel viewModel;


        /// <summary>
        /// Passed unchanged to presenter.Initialize in OnLoad; null by default.
        /// </summary>
        private readonly string initialActivatedGuid;

        /// <summary>
        /// SystemListWindow クラスのインスタンスを初期化します。
        /// </summary>
        public SystemListWindow(string initialActivatedGuid = null)
        {
            InitializeComponent();
            // Only stored here, because the presenter that uses it is not created until OnLoad.
            this.initialActivatedGuid = initialActivatedGuid;
        }


        #region event handlers

        /// <summary>
        /// 画面が閉じられるときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void SystemListWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every way the form closes, whether from the 閉じる menu or the title bar, so
            // the presenter's end step does not hang on one command.
            presenter.EndRegister();
        }

        /// <summary>
        /// 閉じるメニューで Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void FileCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 新規メニューで Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void EditNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu reuses the toolbar handler so both entry points follow the same create
            // path.
            CreateToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// 編集メニューで Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void EditEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// 削除メニューでの Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void EditDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletion has no toolbar button. Any confirmation comes back through
            // ISystemListView.IsAllowedDeletion.
            presenter.ExecuteDelete();
        }

        /// <summary>
        /// ヘルプメニューで Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void HelpAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal window once it closes.
            using (SplashWindow window  = new SplashWindow())
            {
                window.ShowDialog(this);
            }
        }

        /// <summary>
        /// 新規作成ボタンで Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void CreateToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.ExecuteCreate();
        }

        /// <summary>
        /// 編集ボタンで Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void EditToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.ExecuteEdit();
        }

        /// <summary>
        /// 横に並べるボタンで Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void HorizontalToolStripButton_Click(object sender, EventArgs e)
        {
            // The panels and the opposite toggle button change visibility through the
            // IsHorizontal/IsVertical bindings, not here.
            presenter.ChangeDirection(ViewDirection.Horizontal);
        }

        /// <summary>
        /// 縦に並べるボタンで Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void VerticalToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.ChangeDirection(ViewDirection.Vertical);
        }

        /// <summary>
        /// 前へボタンで Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void PreviousToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.SelectPrevious();
        }

        /// <summary>
        /// 次へボタンで Click 時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void NextToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.SelectNext();
        }

        /// <summary>
        /// 水平方向の一覧でアクティブ行が変わるときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void HorizontalGrid_AfterRowActivate(object sender, EventArgs e)
        {
            var row = HorizontalGrid.ActiveRow;
            // Throws InvalidCastException if the bound Items list holds anything other than
            // SystemSettingViewModel objects.
            var setting = (SystemSettingViewModel)row.ListObject;
            // Pushes the grid selection into the view model, where presenter commands such as
            // ExecuteEdit can read it. Any ActiveItem notification this raises comes back through
            // ViewModel_PropertyChanged, which finds this same row.
            viewModel.ActiveItem = setting;
            // Marks the row as selected so it is highlighted. ISystemListView.ResetSelectedStatus
            // clears this again.
            row.Selected = true;
        }

        /// <summary>
        /// 水平方向の一覧でダブルクリックされたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void HorizontalGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // A double-click has already activated the row, so the card view opens on that system.
            presenter.ChangeDirection(ViewDirection.Vertical);
        }

        /// <summary>
        /// ビューモデルのプロパティが変更されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源であるオブジェクト。</param>
        /// <param name="e">イベントに関する情報。</param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only ActiveItem is handled here; the bindings react to the other properties.
            if (e.PropertyName == "ActiveItem")
            {
                // The casts to object force a reference comparison with the row's bound object.
                // The search is a linear scan that returns null when the active item is not in the
                // list.
                var row = HorizontalGrid.Rows
                    .FirstOrDefault(r => (object)r.ListObject == (object)viewModel.ActiveItem);

                // With no match, for example when ActiveItem is null, the current grid row stays
                // as it is.
                if (row != null) {
                    row.Activate();
                }
            }
        }

        #endregion


        #region Configuration

        /// <summary>
        /// 画面のロード時の処理を行います。
        /// </summary>
        /// <param name="e">イベントの引数。</param>
        protected override void OnLoad(EventArgs e)
        {
            // Runs the base load first, before the presenter and bindings are set up.
            base.OnLoad(e);

            // This order matters. InitializeBinding uses MasterBindingSource, and the ActiveItem
            // sync call below reads viewModel. ShowViewModel fills both.
            InitializePresenter();

            InitializeBinding();

            // Autosizing measures visible rows, so it must run after the Items binding has filled
            // the grid.
            InitializeGridLayout();

            // The list opens on the view model's active item, which 編集 and 削除 act on.
            ViewModel_PropertyChanged(viewModel, new PropertyChangedEventArgs("ActiveItem"));
        }

        /// <summary>
        /// プレゼンターを初期化します。
        /// </summary>
        private void InitializePresenter()
        {
            // Passes the form itself as the view, so the presenter calls back into the
            // ISystemListView members below.
            presenter = new SystemListPresenter(this, MessageManager);
            presenter.Initialize(this.initialActivatedGuid);
        }

        /// <summary>
        /// データバインディングを初期化します。
        /// </summary>
        private void InitializeBinding()
        {
            // データソースを共有する
            var sourceObject = MasterBindingSource;

            // 共通
            DataBindings.Add("Text", sourceObject, "Title", false, DataSourceUpdateMode.OnPropertyChanged);

            // CanEdit enables the menu item and the toolbar button together.
            EditEditToolStripMenuItem.DataBindings.Add("Enabled", sourceObject, "CanEdit", false, DataSourceUpdateMode.OnPropertyChanged);
            EditToolStripButton.DataBindings.Add("Enabled", sourceObject, "CanEdit", false, DataSourceUpdateMode.OnPropertyChanged);
            // CanDelete governs only the menu item, since there is no delete button.
            EditDeleteToolStripMenuItem.DataBindings.Add("Enabled", sourceObject, "CanDelete", false, DataSourceUpdateMode.OnPropertyChanged);

            // 水平方向の一覧
            HorizontalGrid.DataBindings.Add("DataSource", sourceObject, "Items", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each panel shows for its own mode, while each toggle button shows in the other mode.
            // In the vertical view, for example, only the horizontal button appears.
            HorizontalPanel.DataBindings.Add("Visible", sourceObject, "IsHorizontal", false, DataSourceUpdateMode.OnPropertyChanged);
            HorizontalToolStripButton.DataBindings.Add("Visible", sourceObject, "IsVertical", false, DataSourceUpdateMode.OnPropertyChanged);

            // 垂直方向の一覧
            VerticalGrid.DataBindings.Add("DataSource", sourceObject, "VerticalItems", false, DataSourceUpdateMode.OnPropertyChanged);
            VerticalPanel.DataBindings.Add("Visible", sourceObject, "IsVertical", false, DataSourceUpdateMode.OnPropertyChanged);
            VerticalToolStripButton.DataBindings.Add("Visible", sourceObject, "IsHorizontal", false, DataSourceUpdateMode.OnPropertyChanged);

            // 課金単価の設定
            ChargingUnitPriceGrid.DataBindings.Add("DataSource", sourceObject, "UnitPrices", true, DataSourceUpdateMode.OnPropertyChanged);

            // Previous/Next appear only in the card view, and their Enabled state follows
            // CanSelectPrevious/CanSelectNext.
            PreviousToolStripButton.DataBindings.Add("Visible", sourceObject, "IsVertical", false, DataSourceUpdateMode.OnPropertyChanged);
            PreviousToolStripButton.DataBindings.Add("Enabled", sourceObject, "CanSelectPrevious", false, DataSourceUpdateMode.OnPropertyChanged);
            NextToolStripButton.DataBindings.Add("Visible", sourceObject, "IsVertical", false, DataSourceUpdateMode.OnPropertyChanged);
            NextToolStripButton.DataBindings.Add("Enabled", sourceObject, "CanSelectNext", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// グリッドの表示設定を初期化します。
        /// </summary>
        private void InitializeGridLayout()
        {
            // Autofit
            HorizontalGrid.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
        }
        #endregion


        #region ISystemListView メンバー

        void ISystemListView.ShowViewModel(SystemListViewModel dataSource)
        {
            MasterBindingSource.DataSource = dataSource;
            // Each call also adds another PropertyChanged subscription on the given view model.
            viewModel = dataSource;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Returns true only when the dialog ends with OK. The using block disposes the dialog
        /// afterwards.
        /// </summary>
        bool ISystemListView.ShowCreateDialog()
        {
            using (SystemRegisterDialog dialog = new SystemRegisterDialog())
            {
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        bool ISystemListView.ShowEditDialog(SystemSettingViewModel setting)
        {
            using (SystemRegisterDialog dialog = new SystemRegisterDialog(setting))
            {
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Only a Yes answer to message M701 allows deletion. Any other result returns false.
        /// </summary>
        bool ISystemListView.IsAllowedDeletion()
        {
            return (this.MessageManager.Show(MessageID.M701, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        void ISystemListView.SetItemAppearance(SystemListItemViewModel appearance)
        {
            // When DisplayLayout is null, the group lists are not touched.
            if (VerticalGrid.DisplayLayout != null) {
                // Groupリストの反映
                this.SetGroupList(appearance);
            }
        }

        /// <summary>
        /// Feeds the four classification key columns. The designer already declares lists keyed
        /// Summary1GroupKey1 through Summary2GroupKey2 on VerticalGrid.
        /// </summary>
        private void SetGroupList(SystemListItemViewModel appearance)
        {
            VerticalGrid.AddOrUpdateValueList(appearance.Summary1GroupKey1UnitItems);
            VerticalGrid.AddOrUpdateValueList(appearance.Summary1GroupKey2UnitItems);
            VerticalGrid.AddOrUpdateValueList(appearance.Summary2GroupKey1UnitItems);
            VerticalGrid.AddOrUpdateValueList(appearance.Summary2GroupKey2UnitItems);
        }

        void ISystemListView.SetValueList(ValueListViewModel systemTypeViewModel, ValueListViewModel modelTypeViewModel)
        {
            // Both grids show SystemCategory and SystemModel, so each gets its own copy of the two
            // lists.
            UltraGrid[] grids = new [] { HorizontalGrid, VerticalGrid };

            foreach (var grid in grids) {
                // The per-iteration local is what the InitializeLayout handler below captures.
                var targetGrid = grid;

                AddValueList(targetGrid, systemTypeViewModel);
                AddValueList(targetGrid, modelTypeViewModel);

                // Columns are bound to their lists only when the grid raises InitializeLayout for
                // its data source. Each call to this method adds another handler.
                grid.InitializeLayout += (_, __) => {
                    AllocateValueList(targetGrid, "SystemCategory", systemTypeViewModel.Key);
                    AllocateValueList(targetGrid, "SystemModel", modelTypeViewModel.Key);
                };
            }
        }
        
        private void AddValueList(UltraGrid baseGrid, ValueListViewModel source)
        {
            // Creates an empty list under source.Key, then copies each item's DataValue and
            // DisplayText into it.
            var target = baseGrid.DisplayLayout.ValueLists.Add(source.Key);
            target.ValueListItems.AddRange(source.Items.Select(v => new ValueListItem(v.DataValue, v.DisplayText)).ToArray());
        }

        private void AllocateValueList(UltraGrid grid, string columnKey, string valueListKey)
        {
            // Throws if the band has no column with columnKey or the grid has no list with
            // valueListKey.
            grid.DisplayLayout.Bands[0].Columns[columnKey].ValueList = grid.DisplayLayout.ValueLists[valueListKey];
        }

        void ISystemListView.ResetSelectedStatus()
        {
            // Clears the highlight that HorizontalGrid_AfterRowActivate sets with row.Selected.
            foreach (var row in HorizontalGrid.Rows) {
                row.Selected = false;
            }
        }

        void ISystemListView.EndRegister(bool isChanged)
        {
            // A true value maps to OK and false to Cancel. On a form shown with ShowDialog,
            // setting DialogResult also closes it.
            DialogResult = (isChanged) ? DialogResult.OK : DialogResult.Cancel;
        }
        #endregion


        #region IManuallyRunnableView メンバー

        void IManuallyRunnableView.ShowProhibitedTimeWarning()
        {
            // Always shows the fixed message M004 with an OK button.
            this.MessageManager.Show(MessageID.M004, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        void IManuallyRunnableView.ShowOperationWarning(MessageID messageID)
        {
            // Shows whichever message the caller supplies, with the same OK button and exclamation
            // icon.
            this.MessageManager.Show(messageID, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        #endregion

    }
}
