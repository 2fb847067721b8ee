/*
 * Drives the period report screen. The view model holds the chosen begin and end dates and reading
 * numbers. ConfirmCreation checks the directories and readiness and takes the running state, and
 * CreateReport then runs the creation as a background task. The task's outcome selects one of
 * three UI-thread continuations, and each of them releases that running state. One
 * CancellationTokenSource field is shared by CreateReport, the task and CancelProcess.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VALRIVIA.Framework.Common;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Progress;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    public class PeriodReportCreationPresenter : IManuallyRunnablePresenter
    {
        readonly IPeriodReportCreationView view;
        readonly SystemSettingViewModel systemSetting;
        readonly PeriodReportCreationViewModel viewModel;
        CancellationTokenSource cts;

        public PeriodReportCreationPresenter(IPeriodReportCreationView view, SystemSettingViewModel systemSetting, DateTime calendarInitialDate)
        {
            this.view = view;
            this.systemSetting = systemSetting;

            viewModel = new PeriodReportCreationViewModel(systemSetting);
            viewModel.BeginDateCalendar.TargetDate = viewModel.EndDateCalendar.TargetDate = calendarInitialDate;
        }

        public void Initialize()
        {
            // View に ViewModel をセットする
            view.ShowViewModel(viewModel);
        }

        /// <summary>
        /// The dialog works on a separate MeterReadingViewModel, so the screen's reading numbers
        /// change only when the dialog returns true.
        /// </summary>
        public void EditMeterReadingNo(ReadingNoSelectionStyle selectionStyle)
        {
            // 編集する期間に対応した料金データ ViewModel を生成
            var readingViewModel = CreateReadingViewModel(selectionStyle);

            // 編集ダイアログへ ViewModel を渡して表示し
            // OK が押下された場合は画面に反映する
            if (view.ShowMeterReadingSelectionDialog(readingViewModel))
            {
                viewModel.SetMeterReadingNo(selectionStyle, readingViewModel.FirstNo, readingViewModel.LastNo);
            }
        }

        MeterReadingViewModel CreateReadingViewModel(ReadingNoSelectionStyle selectionStyle)
        {
            // ContinuousEnd reads the end date and end reading numbers; every other style reads
            // the begin side.
            var date = selectionStyle == ReadingNoSelectionStyle.ContinuousEnd ? viewModel.SelectedEndDate : viewModel.SelectedBeginDate;
            // If the date on the chosen side is unselected, this throws InvalidOperationException.
            if (date == null) throw new InvalidOperationException();

            // Equal begin and end dates force Blocks style: with both set to the same day, a
            // ContinuousEnd request still opens Blocks, though it uses the end-side numbers.
            var style = viewModel.SelectedBeginDate == viewModel.SelectedEndDate ? ReadingNoSelectionStyle.Blocks : selectionStyle;
            var first = selectionStyle == ReadingNoSelectionStyle.ContinuousEnd ? viewModel.EndFirstReadingNo : viewModel.BeginFirstReadingNo;
            var last = selectionStyle == ReadingNoSelectionStyle.ContinuousEnd ? viewModel.EndLastReadingNo : viewModel.BeginLastReadingNo;

            return new MeterReadingViewModel(systemSetting.DataDirectory, date.Value, style, first, last);
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure. view.StartCreation is reached
        /// only after the running state is taken, and CreateReport's continuations release that
        /// state again.
        /// </summary>
        public void ConfirmCreation()
        {
            // ManuallyRunnablePresenter には現在選択されているシステム設定が必要
            var subSetting = DomainContext.Parameter.GetSystemSetting(viewModel.SystemSetting.Guid);

            // 出力先ディレクトリがあるかどうかを判定する
            var presence = new DirectoryPresenceSpecification();
            // The data directory is checked first, so when both directories are missing only M220
            // is shown, not M221.
            if (!presence.CanFindDataDirectory(subSetting))
            {
                view.ShowDirectoryNothingError(MessageID.M220);
                return;
            }
            if (!presence.CanFindReportDirectory(subSetting))
            {
                view.ShowDirectoryNothingError(MessageID.M221);
                return;
            }

            // 作成する帳票条件を生成
            var specification = new DivideTargetableSpecification();
            // This condition only feeds the readiness check; CreateReport builds its own again
            // from the view model.
            var condition = CreateCondition();

            // 作成対象が無ければ確認ダイアログを出す
            if (!specification.IsReady(subSetting.DataDirectory, condition.OutputConditions, subSetting.IsOnlyOperationTime))
            {
                // Nothing ready is not an error: the user may go on, and declining ends here
                // before the running state is taken.
                if (!view.ConfirmContinueCreation()) return;
            }

            // ロックファイル確認
            if (!this.TryRunning(
                view,
                MessageID.M401, //処理の重複実行を禁止する
                false,
                ExceptionEvaluation.Evaluate))
            {
                return;
            }

            // プログレスバー表示などの作成開示準備
            view.StartCreation();
        }

        /// <summary>
        /// Must be called on a thread with a SynchronizationContext, because
        /// TaskScheduler.FromCurrentSynchronizationContext throws InvalidOperationException without
        /// one.
        /// </summary>
        public void CreateReport(Progress.IProgress<ProgressInfo> progress)
        {
            // キャンセルトークンを初期化
            ResetCancellationToken();

            // UI引数を変数にキャッシュ
            var condition = CreateCondition();

            // 作成処理を実行
            var task = System.Threading.Tasks.Task.Factory
                .StartNew(() => StartCreation(progress, condition), cts.Token, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.Default);

            // 成功した場合は完了画面に遷移
            task.ContinueWith(
                parent => CompleteCreation(condition.OutputConditions),
                System.Threading.CancellationToken.None,
                System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion,
                System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

            // 失敗した場合はエラー画面に遷移
            task.ContinueWith(
                parent => ShowCreationError(parent.Exception),
                System.Threading.CancellationToken.None,
                System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted,
                System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

            // キャンセルされた場合は最初の画面に戻る
            task.ContinueWith(
                parent => CancelCreation(),
                System.Threading.CancellationToken.None,
                System.Threading.Tasks.TaskContinuationOptions.OnlyOnCanceled,
                System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }

        void StartCreation(Progress.IProgress<ProgressInfo> progress, OperatingCondition conditions)
        {
            // システム設定を取り出す
            var subSetting = DomainContext.Parameter.GetSystemSetting(viewModel.SystemSetting.Guid);

            // 作成処理を実施
            var controller = new ControllerAdapter();
            controller.CreatePeriod(subSetting, conditions, progress, cts.Token);
        }

        void CompleteCreation(IEnumerable<IOutputCondition> conditions)
        {
            // ロックファイル解除
            this.ResetRunningState();

            view.EndCreation();
        }

        /// <summary>
        /// ex is the faulted task's AggregateException, which wraps what the creation work threw.
        /// </summary>
        void ShowCreationError(System.AggregateException ex)
        {
            // ロックファイル解除
            this.ResetRunningState();

            // エラー画面を表示する
            view.ShowCreationError(ex);

            // 状態的にキャンセルと等しいのでキャンセル
            view.CancelProcess();
        }

        void CancelCreation()
        {
            // ロックファイル解除
            this.ResetRunningState();

            // プログレスバー非表示などの作成開示準備
            view.CancelProcess();
        }

        /// <summary>
        /// Needs CreateReport to have run first, since cts is only created there. Cancelling after
        /// the task has finished leaves the view unchanged.
        /// </summary>
        public void CancelProcess()
        {
            cts.Cancel();
        }

        OperatingCondition CreateCondition()
        {
            var conditions = new OutputConditionCreator().Create(viewModel);
            // The creator's output is copied into an array, so the condition holds a fixed list.
            return new OperatingCondition(conditions.ToArray(), false)
            {
                // 上書き作成
                Overwrite = true
            };
        }

        /// <summary>
        /// A cancelled CancellationTokenSource cannot be reused, so each run gets a new one and the
        /// previous source is disposed.
        /// </summary>
        void ResetCancellationToken()
        {
            if (cts != null)
            {
                cts.Dispose();
            }

            cts = new CancellationTokenSource();
        }

        string IManuallyRunnablePresenter.GetSelectedSystemGuid()
        {
            return systemSetting.Guid;
        }

        /// <summary>
        /// Describes the current selection stamped with DateTime.Now; an unselected begin or end
        /// date becomes DateTime.MinValue through GetValueOrDefault.
        /// </summary>
        public CreationHistoryItemViewModel GetLatestCreationHistory()
        {
            return new CreationHistoryItemViewModel(
                new Models.Histories.PeriodLog(
                    DateTime.Now,
                    viewModel.SelectedBeginDate.GetValueOrDefault(),
                    viewModel.SelectedEndDate.GetValueOrDefault(),
                    new MeterReadingRange(viewModel.BeginFirstReadingNo, viewModel.BeginLastReadingNo),
                    new MeterReadingRange(viewModel.EndFirstReadingNo, viewModel.EndLastReadingNo)),
                systemSetting);
        }
    }
}
