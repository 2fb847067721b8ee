/*
 * Drives the period-report creation screen. The constructor builds the view model from the system
 * setting and points both calendars at the initial month. ConfirmCreation checks the data and
 * report directories and the source files, then asks the user before telling the view to start.
 * CreateReport runs the creation on the thread pool under a cancellation token kept in cts, and
 * routes completion, failure or cancellation back to the UI thread. GetLatestCreationHistory turns
 * the current selection into a history entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Progress;
using Midarel.RCS.Preferences;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    /// <summary> 期間帳票の作成のプレゼンターを表します。 </summary>
    public class PeriodReportCreationPresenter : IManuallyRunnablePresenter
    {
        #region フィールド

        /// <summary> 関連づけられているビューを取得します。 </summary>
        private IPeriodReportCreationView view;

        /// <summary> システム設定を取得します。 </summary>
        private SystemSettingViewModel systemSetting;

        /// <summary> 操作行為を表すビューモデルを取得または設定します。 </summary>
        private PeriodReportCreationViewModel viewModel;

        /// <summary> CreateReportのキャンセル状態へ通知を取得または設定します。 </summary>
        private CancellationTokenSource cts;

        #endregion

        #region コンストラクタ

        /// <summary> <see cref="PeriodReportCreationPresenter"/> クラスの新しいインスタンスを初期化します。 </summary>
        /// <remarks> 初期設定時にカレンダーに渡される日付がViewModelのBeginDateCalendar,EndDateCalendarのTargetDateに代入されます。 </remarks>
        /// <param name="view"> 期間帳票の作成を担うユーザーインターフェイスを取得します。 </param>
        /// <param name="calendarInitialDate"> カレンダーの表示する年月を取得します。 </param>
        public PeriodReportCreationPresenter(IPeriodReportCreationView view, SystemSettingViewModel systemSetting, DateTime calendarInitialDate)
        {
            // The view and system setting are kept for dialogs and for the data directory used
            // later.
            this.view = view;
            this.systemSetting = systemSetting;
            // The view model is built from the same system setting object held in the field above.
            this.viewModel = new PeriodReportCreationViewModel(systemSetting);
            // The chained assignment makes both calendars open on the same month.
            this.viewModel.BeginDateCalendar.TargetDate = this.viewModel.EndDateCalendar.TargetDate = calendarInitialDate;
        }

        #endregion

        #region メソッド

        /// <summary> ビューとビューモデルの初期設定をします。 </summary>
        public void Initialize()
        {
            // The view only binds the view model here; nothing else is prepared.
            this.view.ShowViewModel(viewModel);
        }

        /// <summary> メーター読み取りNO範囲指定ビューモデルを作成・表示させ、返ってきた値を反映します。 </summary>
        public void EditMeterReadingNo(ReadingNoSelectionStyle selectionStyle)
        {
            // The dialog model is prefilled from whichever side of the period the style refers to.
            var vm = this.CreateReadingViewModel(selectionStyle);
            // The numbers are written back only when the dialog returns true, so a cancelled
            // dialog leaves the current values unchanged.
            if (this.view.ShowMeterReadingSelectionDialog(vm))
                this.viewModel.SetMeterReadingNo(selectionStyle, vm.FirstNo, vm.LastNo);
        }

        /// <summary> 既存の読み取りNO・日付情報を反映したメーター読み取りNO範囲指定ビューモデルを作成します。 </summary>
        private MeterReadingViewModel CreateReadingViewModel(ReadingNoSelectionStyle selectionStyle)
        {
            // どちら側のメーター読み取りNO情報を引き継ぐかを決定
            DateTime? target = selectionStyle == ReadingNoSelectionStyle.ContinuousEnd ?
                this.viewModel.SelectedEndDate : this.viewModel.SelectedBeginDate;
            // Precondition: the date on the chosen side must already be selected, otherwise this
            // throws.
            if (target == null) throw new InvalidOperationException();

            //　開始終端が同じ値を指定している場合は連続ではないので固定させる
            ReadingNoSelectionStyle fixStyle = this.viewModel.SelectedBeginDate == this.viewModel.SelectedEndDate ?
                ReadingNoSelectionStyle.Blocks : selectionStyle;

            // ContinuousEnd reads the End reading numbers, and every other style reads the Begin
            // numbers. For example, Blocks takes BeginFirstReadingNo and BeginLastReadingNo.
            int first = selectionStyle == ReadingNoSelectionStyle.ContinuousEnd ?
                this.viewModel.EndFirstReadingNo : this.viewModel.BeginFirstReadingNo;

            int last = selectionStyle == ReadingNoSelectionStyle.ContinuousEnd ?
                this.viewModel.EndLastReadingNo : this.viewModel.BeginLastReadingNo;

            // The dialog receives the data directory, the chosen date, the style, which is forced
            // to Blocks when begin and end dates are equal, and the current numbers as starting
            // values.
            return new MeterReadingViewModel(
                this.systemSetting.DataDirectory, target.Value, fixStyle, first, last);
        }

        /// <summary> 操作内容にそって、帳票作成作業を行います。 </summary>
        public void ConfirmCreation()
        {
            // The setting is looked up again by Guid from DomainContext.Parameter instead of being
            // taken from the view model.
            Midarel.RCS.Preferences.SystemSetting setting =
                DomainContext.Parameter.GetSystemSetting(this.viewModel.SystemSetting.Guid);

            // 指定したディレクトリ内に勤務データがなければ、以降の処理を取り止める
            DirectoryPresenceSpecification dirSpec = new DirectoryPresenceSpecification();
            // A missing data directory stops the run before any condition is built.
            if (!dirSpec.CanFindDataDirectory(setting))
            {
                // M220 reports the missing data directory.
                this.view.ShowDirectoryNothingError(MessageID.M220);
                return;
            }

            // 指定したディレクトリ内に帳票出力先ディレクトリがなければ、以降の処理を取り止める
            if (!dirSpec.CanFindReportDirectory(setting))
            {
                // M221 reports the missing report output directory.
                this.view.ShowDirectoryNothingError(MessageID.M221);
                return;
            }

            // 帳票化リストが存在しなかったら、処理を中断する
            DivideTargetableSpecification divideSpec = new DivideTargetableSpecification();
            // This condition is used only for the file check; CreateReport builds a fresh one when
            // the run actually starts.
            OperatingCondition condition = this.CreateCondition();
            // Missing source files are not fatal; the user is asked whether to continue anyway.
            if (!divideSpec.HasAllFiles(setting.DataDirectory, condition.OutputConditions))
            {
                if (!this.view.ConfirmContinueCreation()) return;
            }

            // メッセージ確認してからトライ開始
            if (!this.TryRunning(this.view, MessageID.M401, false, ExceptionEvaluation.Warning)) return;
            // The view is told to start only after TryRunning has accepted the M401 confirmation.
            this.view.StartCreation();
        }

        /// <summary> バックグラウンドで期間帳票の作成を実行します。 </summary>
        public void CreateReport(IProgress<ProgressInfo> progress)
        {
            // Each run gets a new token source, and the previous one is disposed.
            this.ResetCancellationToken();
            // CreateCondition materialises the conditions with ToArray, so the background task
            // works on a snapshot of the selection, and a missing date throws here on the calling
            // thread.
            OperatingCondition downloadCondition = this.CreateCondition();

            // If the token is already cancelled before the task is scheduled, TPL marks the task
            // Canceled without running StartCreation.
            Task task = Task.Factory.StartNew(() =>
                this.StartCreation(progress, downloadCondition), this.cts.Token,
                TaskCreationOptions.None, TaskScheduler.Default);

            // FromCurrentSynchronizationContext captures the caller's context, so CreateReport
            // must be called from the UI thread. Exactly one of the three continuations runs,
            // depending on how the task ends.
            task.ContinueWith(parent =>
                this.CompleteCreation(downloadCondition.OutputConditions),
                System.Threading.CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext());

            // On a fault, the AggregateException from the task is passed to the view.
            task.ContinueWith(parent =>
                this.ShowCreationError(parent.Exception),
                System.Threading.CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted,
                TaskScheduler.FromCurrentSynchronizationContext());

            // The task ends Canceled only when cancellation is observed through this token; any
            // other exception takes the faulted path instead.
            task.ContinueWith(parent =>
                this.CancelCreation(),
                System.Threading.CancellationToken.None,
                TaskContinuationOptions.OnlyOnCanceled,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary> 作成処理を開始します。 </summary>
        private void StartCreation(IProgress<ProgressInfo> progress, OperatingCondition conditions)
        {
            // This runs on a thread-pool thread and reads the setting by Guid, the same way
            // ConfirmCreation does.
            Midarel.RCS.Preferences.SystemSetting setting =
                DomainContext.Parameter.GetSystemSetting(this.viewModel.SystemSetting.Guid);
            ControllerAdapter adapter = new ControllerAdapter();
            // The token is passed on so the adapter can stop cooperatively when CancelProcess is
            // called.
            adapter.CreatePeriod(setting, conditions, progress, this.cts.Token);
        }

        /// <summary> 期間帳票の作成を正常に終了したときの作業を行います。 </summary>
        private void CompleteCreation(IEnumerable<IOutputCondition> conditions)
        {
            // The running state is cleared before the view is told the work ended, on all three
            // completion paths.
            this.ResetRunningState();
            this.view.EndCreation();
        }

        /// <summary> 期間帳票の作成中に例外が発生したときの作業を行います。 </summary>
        private void ShowCreationError(AggregateException ex)
        {
            this.ResetRunningState();
            this.view.ShowCreationError(ex);
            // After an error, the view also goes through CancelProcess, the same ending as a user
            // cancel.
            this.view.CancelProcess();
        }

        /// <summary> 期間帳票の作成がキャンセルされたときの作業を行います。 </summary>
        private void CancelCreation()
        {
            this.ResetRunningState();
            this.view.CancelProcess();
        }

        /// <summary> 期間帳票の作成をキャンセルします。 </summary>
        public void CancelProcess()
        {
            // Cancellation is only a signal; it takes effect when the adapter observes the token,
            // or before the task starts.
            this.cts.Cancel();
        }

        /// <summary> ビューモデルから出力条件を生成します。 </summary>
        private OperatingCondition CreateCondition()
        {
            // Every condition built here has Overwrite set to true.
            OperatingCondition condition = new OperatingCondition(
                new OutputConditionCreator().Create(this.viewModel).ToArray(), false);
            condition.Overwrite = true;
            return condition;
        }

        /// <summary> 非同期操作のキャンセル通知をやりなおします。 </summary>
        private void ResetCancellationToken()
        {
            // The old source is disposed before it is replaced so it is not left undisposed.
            if (this.cts != null) this.cts.Dispose();
            this.cts = new CancellationTokenSource();
        }

        #region IManuallyRunnablePresenter メンバー

        string IManuallyRunnablePresenter.GetSelectedSystemGuid()
        {
            // This returns the Guid of the setting given to the constructor.
            return this.systemSetting.Guid;
        }

        #endregion

        /// <summary> 作成成功時の最終作成記録の値を取得します。 </summary>
        public CreationHistoryItemViewModel GetLatestCreationHistory()
        {
            // The numbers are read from the view model at call time, so they reflect the selection
            // used for the last run only if it has not changed since.
            var bb = this.viewModel.BeginFirstReadingNo; // Beginning Of Begin
            var be = this.viewModel.BeginLastReadingNo;  // Beginning Of End
            var eb = this.viewModel.EndFirstReadingNo;   // End Of Begin
            var ee = this.viewModel.EndLastReadingNo;    // End Of End

            // DateTime.Now is recorded as the creation time. An unselected date becomes
            // default(DateTime) through GetValueOrDefault instead of throwing.
            PeriodLog periodLog = new PeriodLog(
                DateTime.Now,
                this.viewModel.SelectedBeginDate.GetValueOrDefault(),
                this.viewModel.SelectedEndDate.GetValueOrDefault(),
                new MeterReadingRange(bb, be),
                new MeterReadingRange(eb, ee));
            // The history entry is wrapped in a view model tied to this presenter's system
            // setting.
            return new CreationHistoryItemViewModel(periodLog, this.systemSetting);
        }

        #endregion
    }
}
