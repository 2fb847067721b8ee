/*
 * Runs the dialog where a begin date and an end date (with optional meter-reading numbers) are
 * chosen and a period report is created. The constructor that takes arguments creates the
 * presenter and then binds the controls to MasterBindingSource, whose data source is the view
 * model passed to ShowViewModel. Menu, toolbar and picker button events are passed on to the
 * presenter. The presenter calls back through the view interface methods below to ask for
 * confirmation, show errors, run the work under a progress dialog and finish. ShowCreation shows
 * the window modally and reports whether it closed with OK, along with the presenter's latest
 * creation history.
 */
using System;
using System.Windows.Forms;
using Midarel.RCS.Extensions;
using Midarel.RCS.Presenter;
using Midarel.RCS.Progress;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS
{
    public partial class PeriodReportCreationWindow : BaseWindow, IPeriodReportCreationView, IManuallyRunnableView
    {
        #region - Fields -

        /// <summary>
        /// Both the setting and the initial calendar date are kept only so they can be passed to
        /// the presenter's constructor.
        /// </summary>
        private SystemSettingViewModel systemSetting;
        private DateTime calendarInitialDate;
        private PeriodReportCreationPresenter presenter;
        /// <summary>
        /// Set by StartCreation. EndCreation and CancelProcess hide it, so they expect
        /// StartCreation to have run before them.
        /// </summary>
        private DownloadDialog progressDialog;

        #endregion

        #region - Constructors -

        /// <summary>
        /// Builds only the controls. With this constructor alone, presenter stays null, so the
        /// handlers that call it need the constructor below.
        /// </summary>
        public PeriodReportCreationWindow()
        {
            InitializeComponent();
        }

        public PeriodReportCreationWindow(
            SystemSettingViewModel systemSetting,
            DateTime calendarInitialDate)
            : this()
        {
            this.systemSetting = systemSetting;
            this.calendarInitialDate = calendarInitialDate;

            // The presenter is created before any binding is added, so it exists before a bound
            // value or event handler can reach it.
            InitializePresenter();
            InitializeBinding();
        }

        #endregion

        #region - Event handler -

        private void FileCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ExecuteCreateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the toolbar button's handler, so both start the same
            // confirmation path.
            CreateToolStripButton_Click(sender, e);
        }

        private void HelpAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about window is disposed as soon as its modal display ends.
            using (var about = new SplashWindow()) {
                about.ShowDialog(this);
            }
        }

        private void CreateToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.ConfirmCreation();
        }

        private void BeginDatePicker_Validated(object sender, EventArgs e)
        {
            // The begin date is pushed to the view model on validation, so the error display is
            // refreshed right after that step.
            DateErrorProvider.UpdateBinding();
        }

        // 検針番号ボタンクリック
        private void BeginDatePicker_MeterReadingNoButtonClicked(object sender, EventArgs e)
        {
            // The selection style tells the presenter which end of the range the meter-reading
            // number is being edited for.
            presenter.EditMeterReadingNo(ReadingNoSelectionStyle.ContinuousBegin);
        }

        // 検針番号ボタンクリック
        private void EndDatePicker_MeterReadingNoButtonClicked(object sender, EventArgs e)
        {
            presenter.EditMeterReadingNo(ReadingNoSelectionStyle.ContinuousEnd);
        }

        #endregion

        #region - IPeriodReportCreationView implementation -

        public Presenter.Confirmation<CreationHistoryItemViewModel> ShowCreation(IWin32Window owner)
        {
            // Blocks until the window closes. EndCreation sets DialogResult to OK, which is the
            // only case reported as confirmed.
            var result = ShowDialog(owner);

            // The history item is fetched even when the window was closed without confirming.
            return new Presenter.Confirmation<CreationHistoryItemViewModel>()
            {
                Confirmed = (result == DialogResult.OK),
                Content = presenter.GetLatestCreationHistory(),
            };
        }

        #endregion

        #region - Binding -

        // バインディングの登録
        //
        private void InitializeBinding()
        {
            // The master binding comes first because both calendar binding sources use
            // MasterBindingSource as their data source.
            InitializeMasterBinding();
            InitializeBeginDateBinding();
            InitializeEndDateBinding();
        }

        // マスター バインディング
        //
        private void InitializeMasterBinding()
        {
            var bindingSource = MasterBindingSource;
            // The menu item and the toolbar button both follow CanRegister, so they are enabled
            // and disabled together. Formatting is off because the value is a plain bool.
            ExecuteCreateToolStripMenuItem.DataBindings.Add("Enabled",
                bindingSource, "CanRegister", false, DataSourceUpdateMode.OnPropertyChanged);
            CreateToolStripButton.DataBindings.Add("Enabled",
                bindingSource, "CanRegister", false, DataSourceUpdateMode.OnPropertyChanged);

            SystemNameLabel.DataBindings.Add("Text", bindingSource, "SystemName");

            // Mono's ErrorProvider reads no errors from its data source: the begin date's error
            // (the view model's IDataErrorInfo) is set now and whenever the view model changes.
            System.ComponentModel.ListChangedEventHandler showDateError = (sender, e) => DateErrorProvider.SetError(BeginDatePicker,
                (bindingSource.Current as System.ComponentModel.IDataErrorInfo)?["SelectedBeginDate"] ?? "");
            bindingSource.ListChanged += showDateError;
            // The handler runs once right away, so an error already present on the view model
            // shows before any list change. It ignores its arguments, so null is passed. When
            // there is no IDataErrorInfo or no message, the empty string clears the error.
            showDateError(bindingSource, null);

            // Formatting is enabled. The picker raises Validating whenever its value is set (it has
            // no ValueChanged event, which Mono needs for OnPropertyChanged), so a date picked in the
            // control reaches SelectedBeginDate immediately.
            BeginDatePicker.DataBindings.Add("Value", bindingSource, "SelectedBeginDate",
                true, DataSourceUpdateMode.OnValidation);
            // The range text and the button's enabled state follow the view model; formatting is
            // on for the range so its value is converted for display.
            BeginDatePicker.DataBindings.Add("MeterReadingRange", bindingSource, "BeginReadingRange",
                true, DataSourceUpdateMode.OnPropertyChanged);
            BeginDatePicker.DataBindings.Add("EnableMeterReadingButton",
                bindingSource, "CanEditBeginMeterReading", false, DataSourceUpdateMode.OnPropertyChanged);
            BeginDatePicker.DataBindings.Add("DisplayFormat", bindingSource, "DisplayFormat");
            BeginDatePicker.DataBindings.Add("DateFormat", bindingSource, "DateFormat");

            // The end picker gets the same bindings as the begin picker, but the error provider
            // watches only the begin picker.
            EndDatePicker.DataBindings.Add("Value", bindingSource, "SelectedEndDate",
                true, DataSourceUpdateMode.OnValidation);
            EndDatePicker.DataBindings.Add("MeterReadingRange", bindingSource, "EndReadingRange",
                true, DataSourceUpdateMode.OnPropertyChanged);
            EndDatePicker.DataBindings.Add("EnableMeterReadingButton",
                bindingSource, "CanEditEndMeterReading", false, DataSourceUpdateMode.OnPropertyChanged);
            EndDatePicker.DataBindings.Add("DisplayFormat", bindingSource, "DisplayFormat");
            EndDatePicker.DataBindings.Add("DateFormat", bindingSource, "DateFormat");

        }

        // 開始カレンダー バインディング
        //
        private void InitializeBeginDateBinding()
        {
            // With a DataMember, this source follows the BeginDateCalendar property of the
            // master's current item, so showing a new view model also swaps the calendar data.
            BeginDateBindingSource.DataSource = MasterBindingSource;
            BeginDateBindingSource.DataMember = "BeginDateCalendar";

            BeginDatePicker.Calendar.DataBindings.Add("DisplayFormat", BeginDateBindingSource, "DisplayFormat");
            // TopWeekday and MeterReadingDate flow only from source to control under the default
            // update mode.
            BeginDatePicker.Calendar.DataBindings.Add("TopWeekday", BeginDateBindingSource, "TopWeekday", true);
            BeginDatePicker.Calendar.DataBindings.Add("ValidDate", BeginDateBindingSource, "ValidDate", true,
                DataSourceUpdateMode.OnPropertyChanged);
            BeginDatePicker.Calendar.DataBindings.Add("MeterReadingDate", BeginDateBindingSource, "MeterReadingDate", true);
            BeginDatePicker.Calendar.DataBindings.Add("SufScheduledDate", BeginDateBindingSource, "SufScheduledDate", true,
                DataSourceUpdateMode.OnPropertyChanged);
            BeginDatePicker.Calendar.DataBindings.Add("ScheduledDate", BeginDateBindingSource, "ScheduledDate", true,
                DataSourceUpdateMode.OnPropertyChanged);
            // TargetDate is written back on validation, while ValidDate, SufScheduledDate and
            // ScheduledDate are written back on every property change.
            BeginDatePicker.Calendar.DataBindings.Add("TargetDate", BeginDateBindingSource, "TargetDate", true,
                DataSourceUpdateMode.OnValidation);
        }

        // 終了カレンダー バインディング
        //
        private void InitializeEndDateBinding()
        {
            EndDateBindingSource.DataSource = MasterBindingSource;
            EndDateBindingSource.DataMember = "EndDateCalendar";

            EndDatePicker.Calendar.DataBindings.Add("DisplayFormat", EndDateBindingSource, "DisplayFormat");
            EndDatePicker.Calendar.DataBindings.Add("TopWeekday", EndDateBindingSource, "TopWeekday", true);
            EndDatePicker.Calendar.DataBindings.Add("ValidDate", EndDateBindingSource, "ValidDate", true,
                DataSourceUpdateMode.OnPropertyChanged);
            EndDatePicker.Calendar.DataBindings.Add("MeterReadingDate", EndDateBindingSource, "MeterReadingDate", true);
            EndDatePicker.Calendar.DataBindings.Add("SufScheduledDate", EndDateBindingSource, "SufScheduledDate", true,
                DataSourceUpdateMode.OnPropertyChanged);
            EndDatePicker.Calendar.DataBindings.Add("ScheduledDate", EndDateBindingSource, "ScheduledDate", true,
                DataSourceUpdateMode.OnPropertyChanged);
            EndDatePicker.Calendar.DataBindings.Add("TargetDate", EndDateBindingSource, "TargetDate", true,
                DataSourceUpdateMode.OnValidation);
        }

        #endregion

        #region - Initialization -

        // プレゼンターの初期化
        //
        private void InitializePresenter()
        {
            // The presenter receives this window as its view, which is how the interface methods
            // below get called.
            presenter = new PeriodReportCreationPresenter(this, systemSetting, calendarInitialDate);
            presenter.Initialize();
        }

        #endregion

        #region - IPeriodReportCreationView implementation -

        // ビューモデルの表示
        //
        void IPeriodReportCreationView.ShowViewModel(PeriodReportCreationViewModel viewModel)
        {
            // Setting the data source makes every binding on MasterBindingSource, and the two
            // calendar sources chained to it, read from this view model.
            MasterBindingSource.DataSource = viewModel;
        }

        // ディレクトリ不正のエラーを表示
        //
        void IPeriodReportCreationView.ShowDirectoryNothingError(MessageID messageID)
        {
            // The given message ID supplies the text, while M222 always supplies the caption.
            MessageBox.Show(this,
                MessageManager.GetMessage(messageID),
                MessageManager.GetMessage(MessageID.M222),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error
            );
        }

        // 検針日ボタン選択ダイアログ表示
        //
        bool IPeriodReportCreationView.ShowMeterReadingSelectionDialog(MeterReadingViewModel viewModel)
        {
            using (var dialog = new MeterReadingSelectionDialog(viewModel))
            {
                // True only when the selection dialog closes with OK. The dialog is disposed
                // either way.
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        // 継続確認
        //
        bool IPeriodReportCreationView.ConfirmContinueCreation()
        {
            var result = MessageBox.Show(this,
                MessageManager.GetMessage(MessageID.M210),
                MessageManager.GetMessage(MessageID.M223),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            // Only Yes counts as continuing; No or closing the box returns false.
            return (result == DialogResult.Yes);
        }

        // 開始
        //
        void IPeriodReportCreationView.StartCreation()
        {
            // The dialog gets two delegates: one that runs CreateReport with a progress argument,
            // and one that calls CancelProcess. ShowDialog then blocks until EndCreation or
            // CancelProcess hides the dialog.
            progressDialog = new DownloadDialog(
                progress => presenter.CreateReport(progress),
                () => presenter.CancelProcess())
            {
                Text = MessageManager.GetMessage(MessageID.M211),
                Message = MessageManager.GetMessage(MessageID.M212),
            };

            progressDialog.ShowDialog(this);
        }

        // エラー
        //
        void IPeriodReportCreationView.ShowCreationError(AggregateException ex)
        {

            // Flatten unrolls nested AggregateExceptions, and one error box is shown for each
            // inner exception; two failures give two boxes in turn.
            foreach (var e in ex.Flatten().InnerExceptions)
            {
                var invalidCommand = e as CommandInvokeException;

                // A CommandInvokeException with a non-blank Title uses that title as the caption.
                // Every other exception uses the M213 message.
                MessageBox.Show(this, e.Message,
                    (invalidCommand != null && !string.IsNullOrWhiteSpace(invalidCommand.Title))
                    ? invalidCommand.Title
                    : MessageManager.GetMessage(MessageID.M213),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        // IManuallyRunnableView implementation
        #region - IManuallyRunnableView implementation -

        // 実行不可時間帯警告
        //
        void IManuallyRunnableView.ShowProhibitedTimeWarning()
        {
            // Unlike the other message boxes here, this one is shown through MessageManager
            // without passing this window as owner.
            MessageManager.Show(MessageID.M004,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        // 実行不可操作警告
        //
        void IManuallyRunnableView.ShowOperationWarning(MessageID messageID)
        {
            MessageManager.Show(messageID,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        #endregion

        // 終了
        //
        void IPeriodReportCreationView.EndCreation()
        {
            // Hiding the dialog ends its ShowDialog call in StartCreation. Setting DialogResult to
            // OK then closes this modal window, so ShowCreation reports Confirmed as true.
            progressDialog.Hide();
            DialogResult = DialogResult.OK;
        }

        // キャンセル
        //
        void IPeriodReportCreationView.CancelProcess()
        {
            // Only the progress dialog is hidden; DialogResult is left alone, so this window stays
            // open for another try.
            progressDialog.Hide();
        }

        #endregion
    }
}
