/*
 * Windows Forms list window for backup settings that hands every user action to
 * BackupListPresenter and shows whatever BackupListViewModel the presenter supplies through the
 * IBackupListView callbacks. OnLoad must run the presenter setup, the data binding and the grid
 * layout in that order. MasterBindingSource is the single binding point: window title, menu and
 * button enabled states, which panel is visible, and both grids all read from it by property name.
 * The horizontal grid and the view model's ActiveItem keep each other in step through
 * AfterRowActivate and the PropertyChanged handler. The backup run goes ConfirmBackup,
 * StartBackup, then EndBackup, CancelProcess or ShowBackupError, all on the progressDialog field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Presenter;
using System.ComponentModel;
using Midarel.RCS.Extensions;
using Midarel.RCS.Views;

namespace Midarel.RCS
{
    /// <summary>
    /// バックアップ設定情報一覧画面
    /// </summary>
    public partial class BackupListWindow : BaseWindow, IBackupListView
    {
        /// <summary>
        /// プレゼンター
        /// </summary>
        private BackupListPresenter presenter;

        /// <summary>
        /// ビューモデル
        /// </summary>
        private BackupListViewModel viewModel;

        /// <summary>
        /// 進捗ダイアログ
        /// </summary>
        private DownloadDialog progressDialog;

        /// <summary>
        /// Guid handed to presenter.Initialize in OnLoad; it stays null when the window is opened
        /// without one.
        /// </summary>
        private readonly string initialActivatedGuid;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BackupListWindow(string initialActivatedGuid = null)
        {
            // The designer controls must exist before OnLoad binds them, so InitializeComponent
            // comes first.
            this.InitializeComponent();
            this.initialActivatedGuid = initialActivatedGuid;
        }

        /// <summary>クローズ押下</summary>
        private void FileCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>クローズ時</summary>
        private void BackupListWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // presenter is created in OnLoad, so this depends on the window having been loaded
            // before it closes.
            this.presenter.EndRegister();
        }

        /// <summary>メニュー：新規</summary>
        private void EditNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the toolbar handler so both entry points reach the same
            // presenter call.
            this.CreateToolStripButton_Click(sender, e);
        }

        /// <summary>メニュー：編集</summary>
        private void EditEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EditToolStripButton_Click(sender, e);
        }

        /// <summary>メニュー：削除</summary>
        private void EditDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Confirmation is not asked here; the presenter calls back IsAllowedDeletion.
            this.presenter.ExecuteDelete();
        }

        /// <summary>メニュー：バックアップ</summary>
        private void ExecuteBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The presenter decides whether to call back ConfirmBackup and then StartBackup.
            this.presenter.ConfirmBackup();
        }

        /// <summary>ウィンドウバージョン情報</summary>
        private void HelpAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new SplashWindow())
            {
                dialog.ShowDialog(this);
            }
        }
        
        /// <summary>新規</summary>
        private void CreateToolStripButton_Click(object sender, EventArgs e)
        {
            this.presenter.ExecuteCreate();
        }

        /// <summary>編集</summary>
        private void EditToolStripButton_Click(object sender, EventArgs e)
        {
            this.presenter.ExecuteEdit();
        }

        /// <summary>水平表示</summary>
        private void HorizontalToolStripButton_Click(object sender, EventArgs e)
        {
            this.presenter.ChangeDirection(ViewDirection.Horizontal);
        }
        
        /// <summary>縦表示</summary>
        private void VerticalToolStripButton_Click(object sender, EventArgs e)
        {
            this.presenter.ChangeDirection(ViewDirection.Vertical);
        }

        /// <summary>前のデータへ</summary>
        private void PreviousToolStripButton_Click(object sender, EventArgs e)
        {
            this.presenter.SelectPrevious();
        }

        /// <summary>次のデータへ</summary>
        private void NextToolStripButton_Click(object sender, EventArgs e)
        {
            this.presenter.SelectNext();
        }

        /// <summary>水平一覧：行選択変更</summary>
        private void HorizontalGrid_AfterRowActivate(object sender, System.EventArgs e)
        {
            // Rows come from the "Items" member, so ListObject is cast to BackupSettingViewModel
            // and the handler writes it back to ActiveItem.
            var dto = this.HorizontalGrid.ActiveRow;
            var target = (BackupSettingViewModel)dto.ListObject;
            viewModel.ActiveItem = target;
            // The designer sets SelectTypeRow to Single, so selecting this row leaves it as the
            // only highlighted row.
            dto.Selected = true;
        }

        private void HorizontalGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // The double-click has already activated the clicked row, so the vertical view opens
            // on that item.
            presenter.ChangeDirection(ViewDirection.Vertical);
        }

        /// <summary>プロパティ変更時</summary>
        /// <param name="sender">オブジェクド</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveItem")
            {
                // The cast to object makes this a reference comparison, so only the very instance
                // held in ActiveItem matches; a null ActiveItem or an item not in the grid finds
                // no row and nothing is activated.
                var row = HorizontalGrid.Rows.FirstOrDefault(r => r.ListObject == (object)this.viewModel.ActiveItem);
                if (null != row)
                {
                    // Activating the row raises AfterRowActivate, which writes the same item back
                    // to ActiveItem.
                    row.Activate();
                }
            }
        }

        /// <summary>
        /// 初期化時の処理
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // viewModel is assigned only in ShowViewModel, and the PropertyChanged call below
            // reads it, so it must be set by the end of these three steps.
            base.OnLoad(e);
            this.InitializePresenter();
            this.InitializeBinding();
            this.InitializeGridLayout();

            // The list opens on the view model's active item, which 編集 and 削除 act on.
            this.ViewModel_PropertyChanged(this.viewModel, new PropertyChangedEventArgs("ActiveItem"));
        }
        
        /// <summary>
        /// プレゼンターの初期化処理
        /// </summary>
        private void InitializePresenter()
        {
            // MessageManager comes from BaseWindow and is shared with the presenter.
            this.presenter = new BackupListPresenter(this, this.MessageManager);
            // Runs before InitializeBinding so that MasterBindingSource has its data source when
            // the bindings below are added.
            this.presenter.Initialize(this.initialActivatedGuid);
        }

        /// <summary>
        /// バインディングの初期化処理
        /// </summary>
        private void InitializeBinding()
        {
            var source = this.MasterBindingSource;

            // Every binding names a view model property by string, so renaming one of those
            // properties breaks the binding at run time, not at compile time.
            this.DataBindings.Add("Text", source, "Title", false, DataSourceUpdateMode.OnPropertyChanged);

            this.EditEditToolStripMenuItem.DataBindings.Add("Enabled", source, "CanEdit", false, DataSourceUpdateMode.OnPropertyChanged);
            this.EditToolStripButton.DataBindings.Add("Enabled", source, "CanEdit", false, DataSourceUpdateMode.OnPropertyChanged);
            this.EditDeleteToolStripMenuItem.DataBindings.Add("Enabled", source, "CanDelete", false, DataSourceUpdateMode.OnPropertyChanged);
            this.ExecuteBackupToolStripMenuItem.DataBindings.Add("Enabled", source, "CanBackup", false, DataSourceUpdateMode.OnPropertyChanged);

            // 水平一覧
            this.HorizontalGrid.SetDataBinding(source, "Items", true, true);

            // The panel for one direction and the toolbar button for the other direction share a
            // flag, so the visible button always switches to the view that is hidden: in the
            // horizontal view only VerticalToolStripButton shows.
            this.HorizontalPanel.DataBindings.Add("Visible", source, "IsHorizontal", false, DataSourceUpdateMode.OnPropertyChanged);
            this.HorizontalToolStripButton.DataBindings.Add("Visible", source, "IsVertical", false, DataSourceUpdateMode.OnPropertyChanged);

            // 縦表示
            this.VerticalGrid.SetDataBinding(source, "VerticalItems", true, true);

            this.VerticalPanel.DataBindings.Add("Visible", source, "IsVertical", false, DataSourceUpdateMode.OnPropertyChanged);
            this.VerticalToolStripButton.DataBindings.Add("Visible", source, "IsHorizontal", false, DataSourceUpdateMode.OnPropertyChanged);

            // Previous and Next appear only in the vertical view; their Enabled state follows
            // CanSelectPrevious and CanSelectNext.
            this.PreviousToolStripButton.DataBindings.Add("Visible", source, "IsVertical", false, DataSourceUpdateMode.OnPropertyChanged);
            this.PreviousToolStripButton.DataBindings.Add("Enabled", source, "CanSelectPrevious", false, DataSourceUpdateMode.OnPropertyChanged);
            this.NextToolStripButton.DataBindings.Add("Visible", source, "IsVertical", false, DataSourceUpdateMode.OnPropertyChanged);
            this.NextToolStripButton.DataBindings.Add("Enabled", source, "CanSelectNext", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// 一覧のレイアウト初期化処理
        /// </summary>
        private void InitializeGridLayout()
        {
            // 水平一覧
            this.HorizontalGrid.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);

            // 縦表示
            var columns = this.VerticalGrid.DisplayLayout.Bands[0].Columns;
            // Bands[0].Columns exists only after SetDataBinding in InitializeBinding. Each editor
            // gets one designer radio button for drawing the cell and another for editing it.
            columns["DailyBackupUse"].Editor = new RadioButtonEditor(this.RenderingDailyRadioButton, this.EditingDailyRadioButton);
            columns["WeeklyBackupUse"].Editor = new RadioButtonEditor(this.RenderingWeeklyRadioButton, this.EditingWeeklyRadioButton);
            columns["MonthlyBackupUse"].Editor = new RadioButtonEditor(this.RenderingMonthlyRadioButton, this.EditingMonthlyRadioButton);
        }

        #region "IBackupListView インターフェースの実装"

        /// <summary>ビューモデル表示</summary>
        void IBackupListView.ShowViewModel(BackupListViewModel dataSource)
        {
            // Setting the data source refreshes every binding added in InitializeBinding.
            this.MasterBindingSource.DataSource = dataSource;

            this.viewModel = dataSource;
            // Each call adds another handler to the view model it receives.
            viewModel.PropertyChanged += new PropertyChangedEventHandler(ViewModel_PropertyChanged);
        }

        /// <summary>登録ダイアログ 新規</summary>
        bool IBackupListView.ShowCreateDialog()
        {
            using (var dialog = new BackupRegisterDialog())
            {
                // Only OK counts as a change; closing the dialog any other way returns false. The
                // using block disposes the dialog after the result is read.
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>登録ダイアログ 編集</summary>
        bool IBackupListView.ShowEditDialog(BackupSettingViewModel setting)
        {
            using (var dialog = new BackupRegisterDialog(setting))
            {
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>削除していいか尋ねる。</summary>
        /// <returns>true : 削除する、false:削除しない</returns>
        bool IBackupListView.IsAllowedDeletion()
        {
            // 「選択データを削除しますか?」
            return this.MessageManager.Show(MessageID.M701, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>値リストを一覧に設定する</summary>
        /// <param name="systemTypeViewModel">システム種類</param>
        /// <param name="modelTypeViewModel">システム形名</param>
        void IBackupListView.SetValueList(ValueListViewModel systemTypeViewModel, ValueListViewModel modelTypeViewModel)
        {
            // The same two value lists are added to both grids, because each grid keeps its own
            // ValueLists collection.
            var grids = new[] { this.HorizontalGrid, this.VerticalGrid };
            foreach (var grid in grids)
            {
                // The lambda below captures this local, so each grid's InitializeLayout handler
                // works on its own grid.
                var targetGrid = grid;

                // 値リストを各一覧に追加する
                this.AddValueList(targetGrid, systemTypeViewModel);
                // The value lists are added now, but they are tied to columns only when a grid's
                // layout is initialized. That is when the SystemCategory and SystemModel columns
                // of the bound band exist.
                this.AddValueList(targetGrid, modelTypeViewModel);

                // 一覧のレイアウトが初期化されたときの処理
                targetGrid.InitializeLayout += (_, __) =>
                {
                    // 値リストを一覧に割り当てる
                    targetGrid.AllocateValueList("SystemCategory", systemTypeViewModel.Key);
                    // The handler stays subscribed, so the assignment is repeated each time the
                    // grid's layout is initialized again.
                    targetGrid.AllocateValueList("SystemModel", modelTypeViewModel.Key);
                };
            }
        }

        /// <summary>値リストを一覧に追加する</summary>
        private void AddValueList(UltraGrid baseGrid, ValueListViewModel source)
        {
            // 空のリストを作る
            var valueList = baseGrid.DisplayLayout.ValueLists.Add(source.Key);

            // リストに値を設定する
            valueList.ValueListItems
                .AddRange(source.Items
                            .Select(v => new ValueListItem(v.DataValue, v.DisplayText))
                            .ToArray());
        }

        /// <summary>選択状態をすべて未選択状態にする</summary>
        void IBackupListView.ResetSelectedStatus()
        {
            // Only the horizontal grid's rows are cleared; the vertical card view has row
            // selection turned off in the designer.
            foreach (var row in this.HorizontalGrid.Rows)
            {
                row.Selected = false;
            }
        }

        /// <summary>登録処理を終了する。</summary>
        /// <param name="isChanged">内容が変更されていればTrue、されていなければFalse</param>
        void IBackupListView.EndRegister(bool isChanged)
        {
            // For a window shown with ShowDialog, this is the result its caller gets: OK when
            // something changed, Cancel otherwise.
            this.DialogResult = isChanged ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>バックアップ実行確認ダイアログ表示</summary>
        bool IBackupListView.ConfirmBackup()
        {
            // Returns true only when the user answers Yes.
            return this.MessageManager.Show(MessageID.M1401, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// バックアップ開始
        /// </summary>
        void IBackupListView.StartBackup()
        {
            // The dialog gets the backup work as a delegate that receives a progress object, plus
            // presenter.CancelProcess as its cancel action. The field is kept so that EndBackup
            // and CancelProcess can hide the dialog later.
            this.progressDialog = new DownloadDialog(progress => presenter.BackupFile(progress), presenter.CancelProcess);
            this.progressDialog.Message = this.MessageManager.GetMessage(MessageID.M1402);
            // Modal: this call blocks until the dialog is no longer shown.
            this.progressDialog.ShowDialog(this);
        }

        /// <summary>
        /// バックアップ終了
        /// </summary>
        void IBackupListView.EndBackup()
        {
            // The progress dialog is hidden before the completion message so the message is not
            // shown on top of it.
            this.progressDialog.Hide();
            // 「バックアップが完了しました。」
            this.MessageManager.Show(MessageID.M1409, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>禁止時間帯警告を表示する</summary>
        void IManuallyRunnableView.ShowProhibitedTimeWarning()
        {
            // 禁止時間帯です。
            this.MessageManager.Show(MessageID.M004, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>操作出来ない旨を警告表示する。</summary>
        /// <param name="messageID">メッセージID</param>
        void IManuallyRunnableView.ShowOperationWarning(MessageID messageID)
        {
            // The caller chooses which message is shown; it is always shown as an OK-only warning.
            this.MessageManager.Show(messageID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        /// <summary>
        /// Uses MessageBox directly because the text comes from each exception, not from a message
        /// ID. Only the caption comes from M1408.
        /// </summary>
        void IBackupListView.ShowBackupError(AggregateException ex)
        {
            // Flatten unwraps nested AggregateExceptions, so every leaf error gets its own box;
            // for example, two failures shows two dialogs, one after the other.
            foreach (var error in ex.Flatten().InnerExceptions)
            {
                MessageBox.Show(this, error.Message, this.MessageManager.GetMessage(MessageID.M1408), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void IBackupListView.CancelProcess()
        {
            // Assumes StartBackup has already created progressDialog.
            this.progressDialog.Hide();
        }
    }
}
