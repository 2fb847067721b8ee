/*
 * Shows and edits backup settings in a one-card grid and hands every command to a presenter.
 * OnLoad gives the grid a temporary empty list, builds the presenter from the setting passed to
 * the constructor, and binds the grid and the command items to MasterBindingSource. The presenter
 * calls back through the view interfaces: ShowViewModel fills that binding source, and other calls
 * supply drop-down lists, cell states, confirmations and connection progress. The Register and
 * Connect handlers first leave edit mode so the pending cell value is committed. Only then do they
 * check the view model's CanRegister or CanConnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Progress;
using Midarel.RCS.Views;
using Midarel.RCS.Presenter;
using System.Reflection;
using Midarel.RCS.Extensions;

namespace Midarel.RCS
{
    public partial class BackupRegisterDialog : BaseWindow, IBackupRegisterView, ISettingRegisterView, IManuallyRunnableView
    {
        /// <summary>
        /// Created in OnLoad; the closing, register and connect paths call it, so they rely on the
        /// form having loaded.
        /// </summary>
        private BackupRegisterPresenter presenter;

        /// <summary>
        /// Set only by ShowViewModel; the register and connect handlers read their Can flags from
        /// it.
        /// </summary>
        private BackupRegisterViewModel viewModel;

        /// <summary>
        /// Handed to the presenter in InitializePresenter; null when the parameterless constructor
        /// is used.
        /// </summary>
        private BackupSettingViewModel setting;

        /// <summary>
        /// Created by StartConnect; EndConnect and CancelProcess call Hide on it, so they expect
        /// StartConnect to have run.
        /// </summary>
        private DownloadDialog dialog;

        public BackupRegisterDialog()
            : this(null)
        {
        }

        public BackupRegisterDialog(BackupSettingViewModel setting)
        {
            InitializeComponent();
            this.setting = setting;
        }

        #region イベントハンドラ

        /// <summary>
        /// 閉じる時のイベントハンドラ
        /// </summary>
        private void BackupRegisterDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On an application-wide exit the presenter is not asked, so closing cannot be vetoed
            // here.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }

            // Committing the active cell first lets CloseRegistration judge the latest values; a
            // false result cancels the close.
            EditGrid.PerformAction(UltraGridAction.ExitEditMode);
            e.Cancel = !presenter.CloseRegistration();
        }

        private void FileRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegisterToolStripButton_Click(sender, e);
        }

        private void FileCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ExecuteConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConnectToolStripButton_Click(sender, e);
        }

        private void HelpAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new SplashWindow())
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// 登録ボタン押下時の処理
        /// </summary>
        private void RegisterToolStripButton_Click(object sender, EventArgs e)
        {
            // Leaving edit mode writes the typed value back, so CanRegister reflects it before it
            // is tested.
            EditGrid.PerformAction(UltraGridAction.ExitEditMode);

            if (viewModel.CanRegister)
            {
                presenter.Register();
            }
        }

        private void ConnectToolStripButton_Click(object sender, EventArgs e)
        {
            EditGrid.PerformAction(UltraGridAction.ExitEditMode);

            if (viewModel.CanConnect)
            {
                presenter.ConfirmConnect();
            }
        }

        private void EditGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            InitializeGridEditor();
        }

        private void EditGrid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // Bad input is dropped quietly: no grid error message, the cell reverts to its
            // previous value and edit mode ends.
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            e.StayInEditMode = false;
        }

        private void EditGrid_CellChange(object sender, CellEventArgs e)
        {
            // Drop-down and check-box columns push the row to the data source on every change. The
            // radio-button and folder columns instead end edit mode, which commits the value
            // through their custom editors.
            switch (e.Cell.Column.Key)
            {
                //クリックされるとDataSourceに送られる項目
                case "SystemCategory":
                    e.Cell.Row.Update();
                    break;
                //クリックされるとDataSourceに送られる項目
                case "SystemModel":
                    e.Cell.Row.Update();
                    break;
                //クリックされるとDataSourceに送られる項目
                case "AutoBackup":
                    e.Cell.Row.Update();
                    break;
                //クリックされるとDataSourceに送られる項目
                case "WeeklyBackupTarget":
                    e.Cell.Row.Update();
                    break;
                //クリックされるとDataSourceに送られる項目
                case "MonthlyBackupTarget":
                    e.Cell.Row.Update();
                    break;
                case "DailyBackupUse":
                    EditGrid.PerformAction(UltraGridAction.ExitEditMode);
                    break;
                case "WeeklyBackupUse":
                    EditGrid.PerformAction(UltraGridAction.ExitEditMode);
                    break;
                case "MonthlyBackupUse":
                    EditGrid.PerformAction(UltraGridAction.ExitEditMode);
                    break;
                case "BackupDirectory":
                    EditGrid.PerformAction(UltraGridAction.ExitEditMode);
                    break;
            }
        }

        private void EditGrid_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            // Commits the row once a drop-down list closes, so the selected value reaches the data
            // source at once.
            e.Cell.Row.Update();
        }

        #endregion

        #region 初期化

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Order matters: the placeholder data source comes first, then the presenter, then the
            // bindings that point the grid at MasterBindingSource.
            InitializeDataSource();
            InitializePresenter();
            InitializeBinding();
        }

        /// <summary>
        /// データソースの初期化
        /// </summary>
        private void InitializeDataSource()
        {
            // An empty typed list gives the grid a data source before the real binding is set up
            // in InitializeBinding.
            EditGrid.DataSource = (new List<BackupSettingViewModel>());
        }

        /// <summary>
        /// プレゼンターの初期化
        /// </summary>
        private void InitializePresenter()
        {
            presenter = new BackupRegisterPresenter(this, setting);
            presenter.Initialize();
        }

        /// <summary>
        /// データバインディングの初期化
        /// </summary>
        private void InitializeBinding()
        {
            var source = MasterBindingSource;

            // メニュー
            FileRegisterToolStripMenuItem.DataBindings.Add("Enabled", source, "CanRegister", false, DataSourceUpdateMode.OnPropertyChanged);

            // ボタンバー
            RegisterToolStripButton.DataBindings.Add("Enabled", source, "CanRegister", false, DataSourceUpdateMode.OnPropertyChanged);

            // メニュー
            ExecuteConnectToolStripMenuItem.DataBindings.Add("Enabled", source, "CanConnect", false, DataSourceUpdateMode.OnPropertyChanged);

            // ボタンバー
            ConnectToolStripButton.DataBindings.Add("Enabled", source, "CanConnect", false, DataSourceUpdateMode.OnPropertyChanged);

            // Binds the grid to the Items member. The two true arguments hide columns and bands
            // that the designer layout does not define.
            this.EditGrid.SetDataBinding(source, "Items", true, true);
        }

        /// <summary>
        /// 表の初期化
        /// </summary>
        private void InitializeGridEditor()
        {
            // Runs on each InitializeLayout, so the custom editors are reattached whenever the
            // grid rebuilds its layout. Each editor pairs a control used for drawing with one used
            // for editing.
            ColumnsCollection columns = EditGrid.DisplayLayout.Bands[0].Columns;
            columns["DailyBackupUse"].Editor = new RadioButtonEditor(RenderingDailyRadioButton, EditingDailyRadioButton);
            columns["WeeklyBackupUse"].Editor = new RadioButtonEditor(RenderingWeeklyRadioButton, EditingWeeklyRadioButton);
            columns["MonthlyBackupUse"].Editor = new RadioButtonEditor(RenderingMonthlyRadioButton, EditingMonthlyRadioButton);
            columns["BackupDirectory"].Editor = new BrowseBoxEditor(RenderingDataDirectoryBrowseBox, EditingDataDirectoryBrowseBox);
        }

        #endregion

        #region IBackupRegisterView メンバ

        void IBackupRegisterView.ShowViewModel(BackupRegisterViewModel viewModel)
        {
            // The binding source gets the new model before the field is updated; the command-item
            // bindings then follow its CanRegister and CanConnect.
            MasterBindingSource.DataSource = viewModel;
            this.viewModel = viewModel;
        }

        Presenter.Confirmation<bool> ISettingRegisterView.ConfirmUpdate()
        {
            // Maps three answers onto two flags: Yes gives Confirmed true; Cancel gives Content
            // true; No leaves both false.
            var result = MessageManager.Show(MessageID.M008, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            return new Presenter.Confirmation<bool>()
            {
                Confirmed = result == DialogResult.Yes,
                Content = result == DialogResult.Cancel
            };
        }

        bool IBackupRegisterView.ConfirmDiscard()
        {
            var result = MessageManager.Show(MessageID.M002, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            return result == DialogResult.Yes;
        }

        void IBackupRegisterView.EndRegister()
        {
            // Setting DialogResult closes a form shown with ShowDialog, which raises FormClosing
            // and so CloseRegistration.
            this.DialogResult = DialogResult.OK;
        }

        void IBackupRegisterView.StartConnect()
        {
            // The progress dialog runs presenter.Connect with its progress reporter and calls
            // CancelProcess when the user cancels. ShowDialog blocks here until the dialog is
            // hidden or closed.
            dialog = new DownloadDialog(progress => presenter.Connect(progress), presenter.CancelProcess)
            {
                Message = MessageManager.GetMessage(MessageID.M803)
            };
            dialog.ShowDialog(this);
        }

        void IBackupRegisterView.EndConnect()
        {
            // Hides the progress dialog before the completion message, so the message is not
            // covered.
            dialog.Hide(); //ポップアップウィンドウ消す
            MessageManager.Show(MessageID.M009, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        void IManuallyRunnableView.ShowProhibitedTimeWarning()
        {
            MessageManager.Show(MessageID.M004, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        void IManuallyRunnableView.ShowOperationWarning(MessageID messageID)
        {
            MessageManager.Show(messageID, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        void IBackupRegisterView.SetSystemTypeList(ValueListViewModel systemTypeViewModel)
        {
            // The list is registered now, but it is tied to the column only when the grid next
            // raises InitializeLayout. Every call adds one more handler.
            EditGrid.AddOrUpdateValueList(systemTypeViewModel);
            EditGrid.InitializeLayout += (_, __) =>
            {
                EditGrid.AllocateValueList("SystemCategory", systemTypeViewModel.Key);
            };
        }

        void IBackupRegisterView.SetModelNameList(ValueListViewModel modelNameViewModel)
        {
            EditGrid.AddOrUpdateValueList(modelNameViewModel);

            // If the column already exists, the list is assigned at once; otherwise the assignment
            // waits for InitializeLayout.
            if (EditGrid.DisplayLayout.Bands[0].Columns.Exists("SystemModel"))
            {
                EditGrid.AllocateValueList("SystemModel", modelNameViewModel.Key);
            }
            else
            {
                // システム形名
                EditGrid.InitializeLayout += (_, __) =>
                {
                    EditGrid.AllocateValueList("SystemModel", modelNameViewModel.Key);
                };
            }
        }

        void IBackupRegisterView.SetItemAppearance(BackupRegisterItemViewModel appearance)
        {
            //データグリッドが初期化されていないとき
            if (EditGrid.DisplayLayout == null)
            {
                // Before the grid has a layout there are no columns or controls to adjust.
                return;
            }

            SetItemEnabled(appearance);
            SetRadioButtonEnabled(appearance);
        }

        private void SetItemEnabled(BackupRegisterItemViewModel appearance)
        {
            // 項目データの操作可否を設定
            ColumnsCollection columns = EditGrid.DisplayLayout.Bands[0].Columns;
            var itemEnabled = appearance;

            // Matches each grid column key to a property of the same name on the appearance model,
            // read by reflection as ItemAppearance. Columns with no such property are skipped. For
            // example, a column whose Enabled is False and Dirty is true gives NoEdit and
            // LemonChiffon.
            var q = from key in columns.OfType<UltraGridColumn>().Select(c => c.Key)
                    let prop = appearance.GetType().GetProperty(key)
                    where prop != null
                    let x = (ItemAppearance)prop.GetValue(itemEnabled, null)
                    select new { Column = prop.Name, Activation = GetActivation(x.Enabled), Color = GetBackgroundColor(x.Dirty) };

            foreach (var item in q)
            {
                if (item.Activation.HasValue)
                {
                    // A Default state gives null, leaving the column's current activation
                    // unchanged.
                    columns[item.Column].CellActivation = item.Activation.Value;
                }
                // Only the active row's cell is coloured. The Maybe chain yields null when there
                // is no layout, active row or cell.
                var cell = EditGrid.DisplayLayout.Maybe(d => d.ActiveRow).Maybe(a => a.Cells).Maybe(c => c[item.Column]);
                if (cell != null)
                {
                    cell.Appearance.BackColor = item.Color;
                    cell.ActiveAppearance.BackColor = item.Color;
                }
            }
        }

        private void SetRadioButtonEnabled(BackupRegisterItemViewModel appearance)
        {
            // The radio buttons act as cell editors, so their Enabled state is set here as well.
            // Default leaves them as they are, and the editing button always copies the rendering
            // one.
            if (appearance.DailyBackupUse.Enabled != Trivalent.Default)
            {
                RenderingDailyRadioButton.Enabled = (appearance.DailyBackupUse.Enabled == Trivalent.True);
                EditingDailyRadioButton.Enabled = RenderingDailyRadioButton.Enabled;
            }

            if (appearance.WeeklyBackupUse.Enabled != Trivalent.Default)
            {
                RenderingWeeklyRadioButton.Enabled = (appearance.WeeklyBackupUse.Enabled == Trivalent.True);
                EditingWeeklyRadioButton.Enabled = RenderingWeeklyRadioButton.Enabled;
            }

            if (appearance.MonthlyBackupUse.Enabled != Trivalent.Default)
            {
                RenderingMonthlyRadioButton.Enabled = (appearance.MonthlyBackupUse.Enabled == Trivalent.True);
                EditingMonthlyRadioButton.Enabled = RenderingMonthlyRadioButton.Enabled;
            }
        }

        /// <summary>
        /// True gives AllowEdit, False gives NoEdit, and Default gives null, meaning "keep the
        /// current setting".
        /// </summary>
        private Activation? GetActivation(Trivalent enabled)
        {
            switch (enabled)
            {
                case Trivalent.True:
                    return Activation.AllowEdit;
                case Trivalent.False:
                    return Activation.NoEdit;
                case Trivalent.Default:
                    return null;
                default:
                    // Any other enum value is rejected with an ArgumentException.
                    throw new ArgumentException("対応していない論理値です。", "enabled");
            }
        }

        /// <summary>
        /// Changed items are marked with a pale yellow background; unchanged items use the window
        /// colour.
        /// </summary>
        private Color GetBackgroundColor(bool dirty)
        {
            if (dirty)
            {
                return Color.LemonChiffon;
            }

            return SystemColors.Window;
        }

        void IBackupRegisterView.ShowConnectingError(AggregateException ex)
        {
            // Flatten unwraps nested aggregates, and each inner error gets its own message box
            // titled with the dialog's caption.
            foreach (var innerException in ex.Flatten().InnerExceptions)
            {
                MessageBox.Show(this, innerException.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void IBackupRegisterView.CancelProcess()
        {
            // Hides the progress dialog that StartConnect opened when the presenter cancels the
            // operation.
            dialog.Hide();
        }

        #endregion
    }
}
