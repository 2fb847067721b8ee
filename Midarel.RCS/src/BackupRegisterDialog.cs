/*
 * Presents one backup setting in a card-view grid for editing, and carries out the presenter's
 * requests through the explicit view interface methods. OnLoad first gives the grid an empty typed
 * list, then creates the presenter, then binds the grid and the register and connect commands to
 * MasterBindingSource. ShowViewModel places the view model in that binding source and keeps it in
 * a field, which the click handlers read for CanRegister and CanConnect. Each click handler leaves
 * grid edit mode before it consults the view model. A connection check runs inside a modal
 * DownloadDialog that is kept in a field, so EndConnect and CancelProcess can hide it later.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Midarel.RCS.Controls;
using Midarel.RCS.Extensions;
using Midarel.RCS.Presenter;
using Midarel.RCS.Progress;
using Midarel.RCS.Properties;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS
{
    /// <summary>
    /// バックアップ登録画面を表す Windows フォームです。
    /// </summary>
    public partial class BackupRegisterDialog : BaseWindow, Views.IBackupRegisterView, Views.ISettingRegisterView, Views.IManuallyRunnableView
    {
        #region フィールド

        /// <summary>
        /// バックアップ登録画面のプレゼンターを格納します。
        /// </summary>
        private BackupRegisterPresenter presenter;

        /// <summary>
        /// バックアップ登録画面のビューモデルを格納します。
        /// </summary>
        private BackupRegisterViewModel viewModel;

        /// <summary>
        /// 親画面から渡されたビューモデルを格納します。
        /// </summary>
        private BackupSettingViewModel setting;

        /// <summary>
        /// 処理中ダイアログを格納します。
        /// </summary>
        private DownloadDialog dialog;

        #endregion

        #region 構築・破棄

        /// <summary>
        /// <see cref="BackupRegisterDialog" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BackupRegisterDialog()
            : this(null)
        {
        }

        /// <summary>
        /// 親画面から渡されたビューモデルを用いて、<see cref="BackupRegisterDialog" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="setting">親画面から渡されたビューモデルです。</param>
        public BackupRegisterDialog(BackupSettingViewModel setting)
        {
            // Windows フォーム デザイナのサポートに必要です。
            InitializeComponent();

            // The setting is only stored here and is handed to the presenter in
            // InitializePresenter during OnLoad; the parameterless constructor passes null
            // through.
            this.setting = setting;
        }

        #endregion

        #region ステータスバー・メニュー・ツールバー

        /// <summary>
        /// フォームを閉じる前に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="FormClosingEventArgs" /> です。</param>
        private void BackupRegisterDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close started by Application.Exit skips the edit commit and the presenter's check,
            // so it cannot be cancelled here.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }

            // Leaving edit mode first commits the active cell, so CloseRegistration judges the
            // latest input; a false result cancels the close and keeps the dialog open.
            EditGrid.PerformAction(UltraGridAction.ExitEditMode);
            e.Cancel = !presenter.CloseRegistration();
        }

        /// <summary>
        /// 登録 メニューが選択された場合に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="EventArgs" /> です。</param>
        private void FileRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the toolbar handler, so both paths commit the active cell and
            // check CanRegister in the same way.
            RegisterToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// 閉じる メニューが選択された場合に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="EventArgs" /> です。</param>
        private void FileCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 接続確認 メニューが選択された場合に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="EventArgs" /> です。</param>
        private void ExecuteConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the toolbar handler, so both paths commit the active cell and
            // check CanConnect in the same way.
            ConnectToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// バージョン情報 メニューが選択された場合に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="EventArgs" /> です。</param>
        private void HelpAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the version window once its modal display ends.
            using (var dialog = new SplashWindow())
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// 「登録」アイコンをクリックした際に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="EventArgs" /> です。</param>
        private void RegisterToolStripButton_Click(object sender, EventArgs e)
        {
            // Leaving edit mode commits a value still being typed, so CanRegister and Register see
            // it rather than the previous cell value.
            EditGrid.PerformAction(UltraGridAction.ExitEditMode);
            // This repeats the condition that the Enabled bindings use, so a click that still
            // arrives does nothing while registration is not allowed.
            if (viewModel.CanRegister)
            {
                presenter.Register();
            }
        }

        /// <summary>
        /// 「接続確認」アイコンをクリックした際に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="EventArgs" /> です。</param>
        private void ConnectToolStripButton_Click(object sender, EventArgs e)
        {
            // Commits the active cell before CanConnect is read, for the same reason as in the
            // register handler.
            EditGrid.PerformAction(UltraGridAction.ExitEditMode);
            if (viewModel.CanConnect)
            {
                presenter.ConfirmConnect();
            }
        }

        #endregion

        #region Grid: Editing

        /// <summary>
        /// Grid の初期化が完了した際に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="InitializeLayoutEventArgs" /> です。</param>
        private void EditGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // InitializeLayout can fire again when the grid is rebound, so the custom editors are
            // reassigned each time the column objects are rebuilt.
            InitializeGridEditor();
        }

        /// <summary>
        /// セルの入力エラーが発生した際に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="CellDataErrorEventArgs" /> です。</param>
        private void EditGrid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // Invalid input is reverted silently: no error event or message, the cell gets its
            // original value back, and edit mode ends.
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            e.StayInEditMode = false;
        }

        /// <summary>
        /// セルの値が変更された場合に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="CellEventArgs" /> です。</param>
        private void EditGrid_CellChange(object sender, CellEventArgs e)
        {
            // The column key decides how a change is committed.
            string columnKey = e.Cell.Column.Key;
            switch (columnKey)
            {
                // Drop-down, checkbox and target-day columns push the new value into the bound row
                // at once through Row.Update, so the view model reacts without waiting for the
                // user to leave the row.
                case "SystemCategory":
                case "SystemModel":
                case "AutoBackup":
                case "WeeklyBackupTarget":
                case "MonthlyBackupTarget":
                    e.Cell.Row.Update();
                    break;

                // Columns edited through the radio-button and browse-box editors commit by leaving
                // edit mode instead.
                case "DailyBackupUse":
                case "WeeklyBackupUse":
                case "MonthlyBackupUse":
                case "BackupDirectory":
                    EditGrid.PerformAction(UltraGridAction.ExitEditMode);
                    break;
            }
        }

        /// <summary>
        /// セルに設定されているプルダウンリストを閉じた際に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントデータを格納している <see cref="CellEventArgs" /> です。</param>
        private void EditGrid_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            // A value picked from a drop-down list is written to the row as soon as the list
            // closes.
            e.Cell.Row.Update();
        }

        #endregion

        #region フォーム

        /// <summary>
        /// <see cref="Form.Load" /> イベントを発生させます。
        /// </summary>
        /// <param name="e">イベントデータを格納している <see cref="EventArgs" /> です。</param>
        protected override void OnLoad(EventArgs e)
        {
            // The order matters: the grid gets a typed placeholder source, the presenter is
            // created, and only then are the bindings made to MasterBindingSource.
            base.OnLoad(e);

            InitializeDataSource();
            InitializePresenter();
            InitializeBinding();
        }

        /// <summary>
        /// Grid のデータソースを初期化します。
        /// </summary>
        private void InitializeDataSource()
        {
            // The empty typed list replaces the designer's UltraDataSource, so the grid builds its
            // columns from BackupSettingViewModel's properties before any rows exist.
            EditGrid.DataSource = new List<BackupSettingViewModel>();
        }

        #endregion

        #region プレゼンター・画面デザイナ

        /// <summary>
        /// プレゼンターを初期化します。
        /// </summary>
        private void InitializePresenter()
        {
            // The presenter receives this form as its view, together with the setting passed in
            // from the parent screen, which may be null.
            presenter = new BackupRegisterPresenter(this, setting);
            presenter.Initialize();
        }

        /// <summary>
        /// 画面デザイナをビューモデルに紐付けます。
        /// </summary>
        private void InitializeBinding()
        {
            BindingSource source = MasterBindingSource;
            // The Enabled bindings use OnPropertyChanged with formatting off, so the menu items
            // and toolbar buttons follow CanRegister and CanConnect as soon as those properties
            // change.
            FileRegisterToolStripMenuItem.DataBindings.Add("Enabled", source, "CanRegister", false, DataSourceUpdateMode.OnPropertyChanged);
            RegisterToolStripButton.DataBindings.Add("Enabled", source, "CanRegister", false, DataSourceUpdateMode.OnPropertyChanged);
            ExecuteConnectToolStripMenuItem.DataBindings.Add("Enabled", source, "CanConnect", false, DataSourceUpdateMode.OnPropertyChanged);
            ConnectToolStripButton.DataBindings.Add("Enabled", source, "CanConnect", false, DataSourceUpdateMode.OnPropertyChanged);

            // The grid binds to the Items member of the same source; the two true arguments keep
            // columns and bands that the layout does not already define hidden, matching
            // NewColumnLoadStyle.Hide.
            EditGrid.SetDataBinding(source, "Items", true, true);
        }

        /// <summary>
        /// Grid の各列に使用するエディタを初期化します。
        /// </summary>
        private void InitializeGridEditor()
        {
            // Only band 0 exists. Each "use" column gets an editor built from a rendering and
            // editing radio-button pair, and the folder column gets one built from a pair of
            // browse boxes.
            ColumnsCollection columns = EditGrid.DisplayLayout.Bands[0].Columns;
            columns["DailyBackupUse"].Editor = new RadioButtonEditor(RenderingDailyRadioButton, EditingDailyRadioButton);
            columns["WeeklyBackupUse"].Editor = new RadioButtonEditor(RenderingWeeklyRadioButton, EditingWeeklyRadioButton);
            columns["MonthlyBackupUse"].Editor = new RadioButtonEditor(RenderingMonthlyRadioButton, EditingMonthlyRadioButton);
            columns["BackupDirectory"].Editor = new BrowseBoxEditor(RenderingDataDirectoryBrowseBox, EditingDataDirectoryBrowseBox);
        }

        #endregion

        #region ビュー

        /// <inheritdoc />
        void Views.IBackupRegisterView.ShowViewModel(BackupRegisterViewModel viewModel)
        {
            // One object now feeds every binding on the form, and the field keeps the same
            // instance for the click handlers' checks.
            MasterBindingSource.DataSource = viewModel;
            this.viewModel = viewModel;
        }

        /// <inheritdoc />
        Confirmation<bool> Views.ISettingRegisterView.ConfirmRegister()
        {
            MessageID messageID = MessageID.M010;
            DialogResult answer = MessageManager.Show(messageID, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            // Yes gives Confirmed true and Content false; Cancel gives Confirmed false and Content
            // true; No gives false for both.
            return new Confirmation<bool> { Confirmed = (answer == DialogResult.Yes), Content = (answer == DialogResult.Cancel) };
        }

        /// <inheritdoc />
        Confirmation<bool> Views.ISettingRegisterView.ConfirmUpdate(bool connectRequired)
        {
            // When connectRequired is true, message M011 is shown; otherwise M008 is shown. The
            // answer maps to Confirmed and Content in the same way as in ConfirmRegister.
            MessageID messageID = connectRequired ? MessageID.M011 : MessageID.M008;
            DialogResult answer = MessageManager.Show(messageID, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            return new Confirmation<bool> { Confirmed = (answer == DialogResult.Yes), Content = (answer == DialogResult.Cancel) };
        }

        /// <inheritdoc />
        bool Views.IBackupRegisterView.ConfirmDiscard()
        {
            MessageID messageID = MessageID.M002;
            DialogResult answer = MessageManager.Show(messageID, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer other than Yes keeps the pending changes.
            return (answer == DialogResult.Yes);
        }

        /// <inheritdoc />
        void Views.IBackupRegisterView.EndRegister()
        {
            // Setting DialogResult closes the modal form, which raises FormClosing;
            // CloseRegistration must then return true, or the close is cancelled.
            DialogResult = DialogResult.OK;
        }

        /// <inheritdoc />
        void Views.IBackupRegisterView.StartConnect()
        {
            // The dialog runs presenter.Connect with its progress reporter and calls CancelProcess
            // on cancellation. It is stored in the field because EndConnect and CancelProcess
            // later hide it.
            dialog = new DownloadDialog(progress => presenter.Connect(progress), presenter.CancelProcess) { Message = MessageManager.GetMessage(MessageID.M803) };
            dialog.ShowDialog(this);
        }

        /// <inheritdoc />
        void Views.IBackupRegisterView.EndConnect()
        {
            // This relies on StartConnect having already assigned the dialog field.
            dialog.Hide();
            MessageManager.Show(MessageID.M009, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <inheritdoc />
        void Views.IManuallyRunnableView.ShowProhibitedTimeWarning()
        {
            MessageManager.Show(MessageID.M004, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <inheritdoc />
        void Views.IManuallyRunnableView.ShowOperationWarning(MessageID messageID)
        {
            MessageManager.Show(messageID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <inheritdoc />
        void Views.IBackupRegisterView.SetSystemTypeList(ValueListViewModel systemTypeViewModel)
        {
            // The list is registered now, but it is attached to the SystemCategory column only
            // inside an InitializeLayout handler. That handler is added on each call and runs on
            // every later layout initialization.
            EditGrid.AddOrUpdateValueList(systemTypeViewModel);
            EditGrid.InitializeLayout += (_, __) =>
            {
                EditGrid.AllocateValueList("SystemCategory", systemTypeViewModel.Key);
            };
        }

        /// <inheritdoc />
        void Views.IBackupRegisterView.SetModelNameList(ValueListViewModel modelNameViewModel)
        {
            EditGrid.AddOrUpdateValueList(modelNameViewModel);

            var columns = EditGrid.DisplayLayout.Bands[0].Columns;
            // If the SystemModel column already exists, the list is attached at once; otherwise
            // the attachment waits for the next InitializeLayout.
            if (columns.Exists("SystemModel"))
            {
                EditGrid.AllocateValueList("SystemModel", modelNameViewModel.Key);
                return;
            }

            EditGrid.InitializeLayout += (_, __) =>
            {
                EditGrid.AllocateValueList("SystemModel", modelNameViewModel.Key);
            };
        }

        /// <inheritdoc />
        void Views.IBackupRegisterView.SetItemAppearance(BackupRegisterItemViewModel appearance)
        {
            // Before the grid has a layout there are no columns to style, so the call does
            // nothing.
            if (EditGrid.DisplayLayout == null)
            {
                return;
            }

            SetItemEnabled(appearance);
            SetRadioButtonEnabled(appearance);
        }

        /// <summary>
        /// 指定された外観ビューモデルによって、アイテムの有効／無効または背景色を設定します。
        /// </summary>
        /// <param name="appearance">外観ビューモデルです。</param>
        private void SetItemEnabled(BackupRegisterItemViewModel appearance)
        {
            var columns = EditGrid.DisplayLayout.Bands[0].Columns;
            BackupRegisterItemViewModel itemEnabled = appearance;
            // Reflection pairs each grid column with the appearance-model property of the same
            // key. Columns without a matching property are skipped, and each matched property
            // value must be an ItemAppearance for the cast to work.
            var stripedColumns = columns.OfType<UltraGridColumn>()
                                        .Select(c => c.Key)
                                        .Select(key => appearance.GetType().GetProperty(key)).Where(prop => prop != null)
                                        .Select(prop =>
                                        {
                                            var itemAppearance = (ItemAppearance)prop.GetValue(itemEnabled, null);
                                            return new
                                            {
                                                Key = prop.Name,
                                                Activation = GetActivation(itemAppearance.Enabled),
                                                Color = GetBackgroundColor(itemAppearance.Dirty)
                                            };
                                        });
            foreach (var item in stripedColumns)
            {
                var key = item.Key;
                // A null activation, which comes from Trivalent.Default, leaves the column's
                // current CellActivation unchanged.
                if (item.Activation != null)
                {
                    columns[key].CellActivation = item.Activation.Value;
                }

                // Maybe yields null when there is no active row or no such cell, so background
                // colours are applied only to the active row's cells.
                var cell = EditGrid.DisplayLayout.Maybe(d => d.ActiveRow).Maybe(a => a.Cells).Maybe(c => c[key]);
                if (cell != null)
                {
                    cell.Appearance.BackColor = item.Color;
                    // The active-cell colour is set as well, so the dirty highlight stays visible
                    // while the cell has focus.
                    cell.ActiveAppearance.BackColor = item.Color;
                }
            }
        }

        /// <summary>
        /// 指定された外観ビューモデルによって、ラジオボタンの有効／無効を設定します。
        /// </summary>
        /// <param name="appearance">外観ビューモデルです。</param>
        private void SetRadioButtonEnabled(BackupRegisterItemViewModel appearance)
        {
            // Default leaves the buttons as they are; True or False sets the rendering button, and
            // the editing button copies its state so both drawings match.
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
        /// 論理値から Grid の有効／無効設定を求めます。
        /// </summary>
        /// <param name="enabled">有効／無効を表す論理値です。</param>
        /// <returns>対応する Grid の有効／無効設定を表す値です。</returns>
        private Activation? GetActivation(Trivalent enabled)
        {
            // Maps True to AllowEdit, False to NoEdit and Default to null; SetItemEnabled treats
            // null as leaving the column unchanged, and any other value throws.
            switch (enabled)
            {
                case Trivalent.True:
                    return Activation.AllowEdit;

                case Trivalent.False:
                    return Activation.NoEdit;

                case Trivalent.Default:
                    return null;

                default:
                    throw new ArgumentException("対応していない論理値です。", nameof(enabled));
            }
        }

        /// <summary>
        /// 更新フラグから入力項目の背景色を求めます。
        /// </summary>
        /// <param name="dirty">更新フラグです。</param>
        /// <returns>対応する背景色を表すを値です。</returns>
        private Color GetBackgroundColor(bool dirty)
        {
            // Changed items are drawn in LemonChiffon; for example, Dirty true on
            // DailyBackupStartTime tints that cell, while an unchanged one keeps the window
            // colour.
            return (dirty ? Color.LemonChiffon : SystemColors.Window);
        }

        /// <inheritdoc />
        void Views.IBackupRegisterView.ShowConnectingError(AggregateException ex)
        {
            // Flatten unwraps nested AggregateExceptions, so one error box appears for each
            // underlying failure, in order.
            foreach (var innerException in ex.Flatten().InnerExceptions)
            {
                MessageBox.Show(this, innerException.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <inheritdoc />
        void Views.IBackupRegisterView.CancelProcess()
        {
            // This depends on StartConnect having created the dialog before cancellation is
            // reported.
            dialog.Hide();
        }

        #endregion
    }
}
