/*
 * Runs the main window as a Windows Forms view for MainPresenter: button and menu clicks go to the
 * presenter, and the presenter calls back through the explicit IMainView members to open dialogs,
 * show messages and run a shared progress dialog. While the window is being built, the presenter
 * supplies a MainViewModel through ShowViewModel, and only afterwards does InitializeBinding
 * attach the binding sources to it, so that order must stay. Data flows one way from the view
 * model to the controls, except for the system selection, the history check column and the target
 * year and date, which are written back. Long jobs run inside a modal DownloadDialog held in
 * progressDialog, which HideProgress closes when the presenter reports an end, a cancel or an
 * error.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using Midarel.RCS.Controls;
using Midarel.RCS.Extensions;
using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS
{
    /// <summary>
    /// Main window: the systems on the left, the month selector, day calendar and period history of
    /// the selected system on the right, and every job of <see cref="MainPresenter"/> in the menu and
    /// tool strip.
    /// </summary>
    public partial class MainWindow : BaseWindow, IMainView
    {
        /// <summary>
        /// Created in InitializePresenter; every command handler delegates to it.
        /// </summary>
        private MainPresenter presenter;
        /// <summary>
        /// Assigned by ShowViewModel while presenter.Initialize runs; InitializeBinding and the
        /// dialog methods read it, so they depend on that call having happened first.
        /// </summary>
        private MainViewModel viewModel;

        /// <summary>
        /// The progress dialog of the current download, creation or display; each start replaces
        /// it, and HideProgress closes whichever one is current.
        /// </summary>
        private DownloadDialog progressDialog;

        /// <summary>
        /// The open report master of each report parent, so a second display adds to it.
        /// </summary>
        private readonly Dictionary<ReportParentViewModel, ReportMasterWindow> reportMasters = new Dictionary<ReportParentViewModel, ReportMasterWindow>();

        public MainWindow()
            : base()
        {
            // The designer controls must exist first, because ShowViewModel, reached from the
            // presenter's initialization, sets MasterBindingSource.
            InitializeComponent();
            // The presenter hands over the view model through ShowViewModel, so binding comes after.
            InitializePresenter();
            // InitializeBinding reads viewModel.CreationHistory, so it fails with a null reference
            // if ShowViewModel has not run by now.
            InitializeBinding();
        }

        #region event handlers

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The presenter asks for confirmation when a system downloads automatically, and stops
            // the background tasks once the answer is yes.
            e.Cancel = !presenter.Terminate();
        }

        /// <summary>
        /// The hidden mode has no visible entry until it is on; its key opens the authentication.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key is compared here, ahead of the menu's own shortcut handling, so it starts
            // hidden mode whether or not the item is visible; returning true stops further
            // processing of the key.
            if (keyData == HelpDebugToolStripMenuItem.ShortcutKeys)
            {
                presenter.StartHiddenMode();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void SystemListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, and the cast gives null for any other
            // item type.
            var system = SystemListBox.SelectedItem as SystemSettingViewModel;
            // The inequality check skips writes that only echo the view model: ShowSelectedSystem
            // sets the index from SelectedSystem, which raises this event again with the same
            // item; viewModel is null before ShowViewModel runs.
            if (viewModel != null && system != null && system != viewModel.SelectedSystem)
            {
                viewModel.SelectedSystem = system;
            }
        }

        private void HistoryGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the check column selects or deselects the period for display.
            if (e.RowIndex < 0 || e.ColumnIndex != HistorySelectedColumn.Index)
            {
                // A row index of -1 is the header row, so header clicks and clicks in other
                // columns change nothing.
                return;
            }
            var history = HistoryGridView.Rows[e.RowIndex].DataBoundItem as CreationHistoryItemViewModel;
            if (history != null)
            {
                // The flag is changed on the bound item rather than through the cell, so the
                // change reaches the view model directly.
                history.Selected = !history.Selected;
            }
        }

        private void FileExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where the presenter can still cancel the exit.
            Close();
        }

        private void DownloadToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.ConfirmDownload();
        }

        private void CreateAllToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.ConfirmCreeationAll();
        }

        private void DisplayToolStripButton_Click(object sender, EventArgs e)
        {
            // ShowReportMaster or CancelProcess closes the dialog when the display is ready.
            progressDialog = new DownloadDialog(progress => presenter.ViewReport(progress), presenter.CancelProcess)
            {
                Message = MessageManager.GetMessage(MessageID.M202),
            };
            // Blocks until the dialog closes; progressDialog keeps this instance so HideProgress
            // can reach it from the presenter's callbacks.
            progressDialog.ShowDialog(this);
        }

        private void PeriodToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.CreatePeriodSummary();
        }

        private void CopyToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.CopyFromRemovableDrive();
        }

        private void CancelToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.CancelProcess();
        }

        private void SystemToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.EditSetting();
        }

        private void BackupToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.EditBackup();
        }

        private void BillingToolStripButton_Click(object sender, EventArgs e)
        {
            // The window gets the system selected at the time of the click; the button is enabled
            // only through the CanSetBillingChedule flag.
            using (var window = new BillingScheduleListWindow(viewModel.SelectedSystem))
            {
                window.ShowDialog(this);
            }
        }

        private void HistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new HistoryDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        private void RefreshToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.Refresh();
        }

        private void LanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each language item carries its language code in Tag.
            presenter.SetLanguage((string)((ToolStripItem)sender).Tag);
        }

        private void HelpDebugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            presenter.StartHiddenMode();
        }

        private void HelpAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var window = new SplashWindow())
            {
                window.ShowDialog(this);
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of the selected system moves the list box; other properties reach the
            // controls through the binding sources.
            if (e.PropertyName == "SelectedSystem")
            {
                ShowSelectedSystem();
            }
        }

        private void CreationHistory_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The history list is replaced, not changed, when the system or the history changes.
            if (e.PropertyName == "Items")
            {
                // The grid is bound to the new list object, since it would otherwise stay on the
                // replaced one.
                HistoryGridView.DataSource = viewModel.CreationHistory.Items;
            }
        }

        #endregion

        #region initialization

        private void InitializePresenter()
        {
            // Passing this window in lets the presenter call the IMainView members from Initialize
            // onward.
            presenter = new MainPresenter(this);
            presenter.Initialize();
        }

        private void InitializeBinding()
        {
            // Every other binding source hangs off MasterBindingSource, whose DataSource is the
            // view model set in ShowViewModel, and picks its part through DataMember.
            var source = MasterBindingSource;
            // Each flag drives Enabled on both the menu item and the tool button, so the two
            // always match.
            Bind(source, "CanDownload", ExecuteDownloadToolStripMenuItem.DataBindings, DownloadToolStripButton.DataBindings);
            Bind(source, "CanCreateAll", ExecuteCreateAllToolStripMenuItem.DataBindings, CreateAllToolStripButton.DataBindings);
            Bind(source, "CanDisplay", ExecuteDisplayToolStripMenuItem.DataBindings, DisplayToolStripButton.DataBindings);
            Bind(source, "CanCreatePeriod", ExecutePeriodToolStripMenuItem.DataBindings, PeriodToolStripButton.DataBindings);
            Bind(source, "CanCopyFromRemovableDrive", ExecuteCopyToolStripMenuItem.DataBindings, CopyToolStripButton.DataBindings);
            Bind(source, "CanSetBillingChedule", SettingBillingToolStripMenuItem.DataBindings, BillingToolStripButton.DataBindings);
            // Visible follows HiddenMode one way; ProcessCmdKey still catches the shortcut while
            // the item is hidden.
            HelpDebugToolStripMenuItem.DataBindings.Add("Visible", source, "HiddenMode", false, DataSourceUpdateMode.Never);

            // Each language item is checked when its language is the current one.
            LanguageBindingSource.DataSource = source;
            LanguageBindingSource.DataMember = "Language";
            // Every drop-down item is cast to BindableToolStripMenuItem, so a separator or other
            // item type throws InvalidCastException here.
            foreach (BindableToolStripMenuItem item in SettingLanguageToolStripMenuItem.DropDownItems)
            {
                // The bound property is the item name without the leading "Language" and the
                // trailing "ToolStripMenuItem": for "LanguageEnglishToolStripMenuItem" (32
                // characters) the substring starts at 8 and runs 32 − 25 = 7 characters, giving
                // "English"; a name shorter than 25 characters throws.
                item.DataBindings.Add("Checked", LanguageBindingSource, item.Name.Substring("Language".Length, item.Name.Length - "LanguageToolStripMenuItem".Length), false, DataSourceUpdateMode.Never);
            }

            SystemsBindingSource.DataSource = source;
            SystemsBindingSource.DataMember = "SystemSettings";
            // Setting DataSource fills the list and can move the selection, which raises
            // SelectedIndexChanged; ShowSelectedSystem then sets the selection to the view model's
            // system.
            SystemListBox.DataSource = SystemsBindingSource;
            SystemListBox.DisplayMember = "SystemName";
            ShowSelectedSystem();

            // Minimum and maximum come before the target, which is kept between them. The controls
            // raise Validating when the user moves to another year or month, which writes it back.
            MonthlyBindingSource.DataSource = source;
            MonthlyBindingSource.DataMember = "MonthlySelector";
            MonthlySelector.DataBindings.Add("MinimumYear", MonthlyBindingSource, "MinimumYear", true, DataSourceUpdateMode.Never);
            MonthlySelector.DataBindings.Add("MaximumYear", MonthlyBindingSource, "MaximumYear", true, DataSourceUpdateMode.Never);
            MonthlySelector.DataBindings.Add("TopMonth", MonthlyBindingSource, "TopMonth", true, DataSourceUpdateMode.Never);
            MonthlySelector.DataBindings.Add("SelectedDate", MonthlyBindingSource, "SelectedDate", true, DataSourceUpdateMode.Never);
            MonthlySelector.DataBindings.Add("ValidDate", MonthlyBindingSource, "ValidDate", true, DataSourceUpdateMode.Never);
            MonthlySelector.DataBindings.Add("ToolTips", MonthlyBindingSource, "ToolTips", true, DataSourceUpdateMode.Never);
            // Only TargetYear is two-way; the control writes it to the view model when it
            // validates.
            MonthlySelector.DataBindings.Add("TargetYear", MonthlyBindingSource, "TargetYear", true, DataSourceUpdateMode.OnValidation);

            DailyBindingSource.DataSource = source;
            DailyBindingSource.DataMember = "DailyCalendar";
            DailyCalendar.DataBindings.Add("DisplayFormat", DailyBindingSource, "DisplayFormat", true, DataSourceUpdateMode.Never);
            DailyCalendar.DataBindings.Add("DateFormat", DailyBindingSource, "DateFormat", true, DataSourceUpdateMode.Never);
            DailyCalendar.DataBindings.Add("MinimumDate", DailyBindingSource, "MinimumDate", true, DataSourceUpdateMode.Never);
            DailyCalendar.DataBindings.Add("MaximumDate", DailyBindingSource, "MaximumDate", true, DataSourceUpdateMode.Never);
            DailyCalendar.DataBindings.Add("TopWeekday", DailyBindingSource, "TopWeekday", true, DataSourceUpdateMode.Never);
            DailyCalendar.DataBindings.Add("SelectedDate", DailyBindingSource, "SelectedDate", true, DataSourceUpdateMode.Never);
            DailyCalendar.DataBindings.Add("ValidDate", DailyBindingSource, "ValidDate", true, DataSourceUpdateMode.Never);
            DailyCalendar.DataBindings.Add("MeterReadingDate", DailyBindingSource, "MeterReadingDate", true, DataSourceUpdateMode.Never);
            DailyCalendar.DataBindings.Add("ScheduledDate", DailyBindingSource, "ScheduledDate", true, DataSourceUpdateMode.Never);
            DailyCalendar.DataBindings.Add("SufScheduledDate", DailyBindingSource, "SufScheduledDate", true, DataSourceUpdateMode.Never);
            // As with TargetYear, TargetDate is the only daily value written back, and only on
            // validation.
            DailyCalendar.DataBindings.Add("TargetDate", DailyBindingSource, "TargetDate", true, DataSourceUpdateMode.OnValidation);

            // Without this, the grid would add a column for every public property of the items;
            // only the designer's columns, including HistorySelectedColumn, are shown.
            HistoryGridView.AutoGenerateColumns = false;
            HistoryGridView.DataSource = viewModel.CreationHistory.Items;
        }

        /// <summary>
        /// Binds Enabled of a menu item and its tool button to the same command flag.
        /// </summary>
        private static void Bind(BindingSource source, string flag, params ControlBindingsCollection[] bindings)
        {
            // Every collection binds to the same source and flag, one way, with formatting off.
            foreach (var collection in bindings)
            {
                collection.Add("Enabled", source, flag, false, DataSourceUpdateMode.Never);
            }
        }

        private void ShowSelectedSystem()
        {
            // The list box has no data source until InitializeBinding assigns it, and change
            // notifications can arrive before then.
            if (SystemListBox.DataSource != null)
            {
                // IndexOf gives -1 when SelectedSystem is null or not in the list, which clears
                // the list box selection.
                SystemListBox.SelectedIndex = SystemsBindingSource.IndexOf(viewModel.SelectedSystem);
            }
        }

        /// <summary>
        /// The controls redraw their checks only when read again, so a selection the view model
        /// clears is read again here.
        /// </summary>
        private static NotifyCollectionChangedEventHandler Redraw(BindingSource source)
        {
            // A separate handler is made for each binding source, so each control is refreshed
            // only from its own collection.
            return (s, e) =>
            {
                // Only a Reset, which reports a wholesale change such as a clear, rereads the
                // current item; other actions are ignored.
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    // ResetCurrentItem raises ListChanged for the current item, so the bound
                    // control reads every bound property again.
                    source.ResetCurrentItem();
                }
            };
        }

        /// <summary>
        /// Ends the progress dialog's ShowDialog. Closed, not hidden: under Mono a modal dialog
        /// that is only hidden leaves this window disabled.
        /// </summary>
        private void HideProgress()
        {
            // Visible is false once the dialog is closed or before the first show, so a repeated
            // call, or a call with no job running, does nothing.
            if (progressDialog != null && progressDialog.Visible)
            {
                progressDialog.Close();
            }
        }

        private void ShowErrors(AggregateException ex, MessageID caption)
        {
            // The progress dialog is closed before any message, whichever job failed.
            HideProgress();
            // One message per failure; a command error names its own title.
            foreach (var error in ex.Flatten().InnerExceptions)
            {
                // Flatten unwraps nested AggregateExceptions, so each underlying failure gets its
                // own box: an aggregate holding one failure and a nested aggregate of two shows
                // three boxes.
                var commandError = error as CommandInvokeException;
                // A CommandInvokeException with a blank Title falls back to the caption message,
                // as does any other exception type.
                MessageBox.Show(this, error.Message,
                    (commandError != null && !string.IsNullOrWhiteSpace(commandError.Title)) ? commandError.Title : MessageManager.GetMessage(caption),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region IMainView

        void IMainView.ShowViewModel(MainViewModel viewModel)
        {
            // Stored first because the handlers below and InitializeBinding read this field.
            this.viewModel = viewModel;
            // The nested binding sources take their data from this one.
            MasterBindingSource.DataSource = viewModel;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            // The list box loses its selection when the systems are read again; it is set after the rebuild.
            viewModel.SystemSettings.ListChanged += (s, e) => { if (IsHandleCreated) BeginInvoke((Action)ShowSelectedSystem); };
            // The systems handler above queues ShowSelectedSystem with BeginInvoke, which needs a
            // window handle, hence its IsHandleCreated check; history changes arrive as a new
            // Items list.
            viewModel.CreationHistory.PropertyChanged += CreationHistory_PropertyChanged;
            // A wholesale change of the selected dates makes the calendar and selector read their
            // values again through Redraw.
            viewModel.DailyCalendar.SelectedDate.CollectionChanged += Redraw(DailyBindingSource);
            viewModel.MonthlySelector.SelectedDate.CollectionChanged += Redraw(MonthlyBindingSource);
        }

        bool IMainView.ShowSystemRegisterDialog()
        {
            using (var dialog = new SystemRegisterDialog())
            {
                // Only OK counts as a change; closing or cancelling gives false.
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        bool IMainView.ShowSystemListDialog(string guid)
        {
            using (var window = new SystemListWindow(guid))
            {
                return window.ShowDialog(this) == DialogResult.OK;
            }
        }

        bool IMainView.ShowBackupRegisterDialog()
        {
            using (var dialog = new BackupRegisterDialog())
            {
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        bool IMainView.ShowBackupListDialog(string guid)
        {
            using (var window = new BackupListWindow(guid))
            {
                return window.ShowDialog(this) == DialogResult.OK;
            }
        }

        void IMainView.ShowReportMaster(ReportParentViewModel reportMaster)
        {
            HideProgress();

            // An open master has already shown the added reports; it only comes to the front.
            ReportMasterWindow window;
            // Windows are keyed by the view model instance, so a display of the same report parent
            // reuses its window.
            if (reportMasters.TryGetValue(reportMaster, out window))
            {
                window.Activate();
                return;
            }

            // A closed master is dropped from the view model, so the next display opens a new one.
            window = new ReportMasterWindow(reportMaster);
            // The handler captures reportMaster, so each window removes only its own entry from
            // both collections.
            window.FormClosed += (_, __) =>
            {
                reportMasters.Remove(reportMaster);
                viewModel.ReportMasters.Remove(reportMaster);
            };
            reportMasters.Add(reportMaster, window);
            // Show, not ShowDialog: several masters can stay open beside the main window.
            window.Show();
        }

        Confirmation<CreationHistoryItemViewModel> IMainView.ShowPeriodSummaryDialog()
        {
            // The period window starts from the selected system and the daily calendar's target
            // date as they are at this moment.
            using (var window = new PeriodReportCreationWindow(viewModel.SelectedSystem, viewModel.DailyCalendar.TargetDate))
            {
                return window.ShowCreation(this);
            }
        }

        bool IMainView.ShowCopySourceBrowser()
        {
            using (var dialog = new CopySourceBrowserDialog(viewModel.SelectedSystemGuid))
            {
                dialog.ShowDialog(this);
                // The result is read after the dialog closes, whichever way it was closed.
                return dialog.CopiedFile;
            }
        }

        Confirmation<bool> IMainView.ConfirmDownload(bool allowNewDownload)
        {
            // allowNewDownload is passed to the dialog unchanged.
            return DownloadConfirmationDialog.Confirm(this, allowNewDownload);
        }

        void IMainView.StartDownload(Confirmation<bool> confirm)
        {
            // ShowDialog returns when EndDownload or CancelProcess closes the dialog.
            progressDialog = new DownloadDialog(progress => presenter.DownloadFile(confirm, progress), presenter.CancelProcess)
            {
                Message = MessageManager.GetMessage(MessageID.M201),
            };
            // Blocks until the dialog closes.
            progressDialog.ShowDialog(this);
        }

        void IMainView.EndDownload()
        {
            // Creation follows at once, with its own progress dialog.
            HideProgress();
        }

        void IMainView.ShowDownloadError(AggregateException ex)
        {
            ShowErrors(ex, MessageID.M205);
        }

        void IMainView.CancelProcess()
        {
            HideProgress();
        }

        void IMainView.ShowDirectoryNothingError(MessageID messageID)
        {
            HideProgress();
            // The caption is fixed, and the body comes from the message ID the presenter supplies.
            MessageBox.Show(this, MessageManager.GetMessage(messageID), MessageManager.GetMessage(MessageID.M222), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        bool IMainView.ConfirmContinueCreation()
        {
            // Anything but Yes, including closing the box, counts as no.
            return MessageBox.Show(this, MessageManager.GetMessage(MessageID.M210), MessageManager.GetMessage(MessageID.M223),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        void IMainView.StartCreation(Confirmation<bool> confirm, bool isCreationAll)
        {
            // isCreationAll is passed through, so one method serves both single and all-report
            // creation; unlike download and display, Text also sets the dialog's title.
            progressDialog = new DownloadDialog(progress => presenter.CreateReport(confirm, progress, isCreationAll), presenter.CancelProcess)
            {
                Text = MessageManager.GetMessage(MessageID.M211),
                Message = MessageManager.GetMessage(MessageID.M212),
            };
            progressDialog.ShowDialog(this);
        }

        void IMainView.EndCreation()
        {
            HideProgress();
            // The progress dialog is closed before the success message, so the message appears
            // over this window alone.
            MessageManager.Show(MessageID.M224, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        void IMainView.ShowCreationError(AggregateException ex)
        {
            ShowErrors(ex, MessageID.M213);
        }

        void IMainView.ShowReportLimit()
        {
            HideProgress();
            // Reaching the limit ends the running job, so its progress dialog is closed before the
            // warning.
            MessageManager.Show(MessageID.M101, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        void IMainView.ShowChangingLanguage()
        {
            MessageManager.Show(MessageID.M704, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        bool IMainView.Authenticate()
        {
            return AuthenticationDialog.Authenticate(this);
        }

        void IMainView.ShowDebugWindow()
        {
            // The debug window is modeless and has no owner, so it stays open on its own; a
            // modeless form disposes itself when closed.
            new DebugWindow().Show();
        }

        bool IMainView.ConfirmTermination()
        {
            return MessageManager.Show(MessageID.M013, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        void IMainView.ChangeRecommendationState(bool recommended)
        {
            // The notifier calls from its polling thread while it holds the settings.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            // The handle checks above come first because BeginInvoke throws without a handle,
            // which is the case before the window is shown and after it is closed; BeginInvoke
            // queues the change on the UI thread and returns at once, so the calling thread never
            // waits for the UI.
            BeginInvoke((Action)(() => RecommendationToolStripStatusLabel.Visible = recommended));
        }

        void IManuallyRunnableView.ShowProhibitedTimeWarning()
        {
            MessageManager.Show(MessageID.M004, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        void IManuallyRunnableView.ShowOperationWarning(MessageID messageID)
        {
            // The caller chooses the message; the title and icon are fixed.
            MessageManager.Show(messageID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion
    }
}
