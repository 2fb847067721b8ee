/*
 * Runs the main window's workflows: the download, report creation and preview flow, settings
 * dialogs, period summaries, language switching, hidden mode and shutdown. Initialize creates the
 * view model, the operation instructor and the recommendation notifier, and every other member
 * relies on those fields. Each long operation replaces the shared CancellationTokenSource and
 * builds output conditions from the view model. It then runs controller work on a background task
 * and queues the UI step as an attached child on the UI scheduler it captured. Cancel and fault
 * continuations also run on that scheduler. An online download ends in ConfirmCreation, which
 * checks directories and daily files before the view starts creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models;
using Midarel.RCS.Progress;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// Also serves as an IManuallyRunnablePresenter, which exposes the selected system's Guid.
    /// </summary>
    public class MainPresenter : IManuallyRunnablePresenter
    {
        #region フィールド

        private readonly IMainView view;
        private MainViewModel viewModel;
        /// <summary>
        /// Shared by all background operations: ViewReport, DownloadFile and CreateReport replace
        /// it at their start, and CancelProcess cancels whichever one is current.
        /// </summary>
        private CancellationTokenSource cts;

        private OperationInstructor instructor;
        private RecommendationNotifier notifier;

        #endregion


        #region 初期化

        public MainPresenter(IMainView view)
        {
            this.view = view;
            // Created here so that CancelProcess has a source to cancel even before any operation
            // has run.
            this.cts = new CancellationTokenSource();
        }

        public void Initialize()
        {
            viewModel = new MainViewModel();
            view.ShowViewModel(viewModel);

            instructor = new OperationInstructor();
            instructor.Start();

            notifier = new RecommendationNotifier();
            // Open enables the recommendation state in the view, and any other Recommendation
            // disables it.
            notifier.DownloadRecommended += (s, e) =>
                view.ChangeRecommendationState(e.Recommendation == Recommendation.Open);
            notifier.Start();
        }

        #endregion


        #region 設定

        public void EditSetting()
        {
            var param = DomainContext.Parameter;

            int count = param.SystemSettings.Count;
            // With no system registered yet, the register dialog opens instead of the list, and
            // the view model is refreshed only when the dialog returns true.
            if (count == 0 ? view.ShowSystemRegisterDialog() : view.ShowSystemListDialog())
            {
                viewModel.UpdateSystemSettings();
            }
        }

        public void EditBackup()
        {
            var param = DomainContext.Parameter;

            int count = param.SystemSettings.Count;
            // Same choice as EditSetting, using the backup dialogs; success also refreshes the
            // system settings in the view model.
            if (count == 0 ? view.ShowBackupRegisterDialog() : view.ShowBackupListDialog())
            {
                viewModel.UpdateSystemSettings();
            }
        }

        #endregion


        #region 最新データ取得

        /// <summary>
        /// Prepares output on the controller in the background and then previews it on the UI
        /// thread. The returned task finishes only after the attached ShowReport child has
        /// finished.
        /// </summary>
        public Task ViewReport(IProgress<ProgressInfo> progress)
        {
            // 必要に応じて、CancellationTokenSourceを再作成する。
            // （キャンセルボタン押下後のDispose漏れ対応）
            ResetCancellationToken();

            // Built once on the calling thread; the worker, the preview and the error continuation
            // all use this same array.
            var conditions = new OutputConditionCreator().Create(viewModel).ToArray();
            // Must be called on the UI thread: FromCurrentSynchronizationContext throws if there
            // is no synchronization context.
            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

            // Runs with the current token, so it ends as Canceled if cancellation comes before it
            // starts or if the adapter throws for that token.
            var task = Task.Factory.StartNew(() =>
            {
                // 無通信印刷の前準備
                PrepareForOutput(progress, conditions);

                // コントローラへの通信は終了したので、後はプレビュー表示のみ
                // プレビューを開いて、終了メッセージを出す前に、ユーザーがモードレスでデータ取得を始めないようにする
                Task.Factory.StartNew(
                    () => ShowReport(conditions),
                    default(CancellationToken),
                    TaskCreationOptions.AttachedToParent, // 親子関係を持つ
                    scheduler);
            }, cts.Token);

            task.ContinueWith(parent => view.CancelProcess(),
                default(CancellationToken), TaskContinuationOptions.OnlyOnCanceled, scheduler);
            // Attached child exceptions flow to the parent, so a failure inside ShowReport also
            // reaches this handler.
            task.ContinueWith(parent => ShowCreationError(conditions, parent.Exception),
                default(CancellationToken), TaskContinuationOptions.OnlyOnFaulted, scheduler);

            return task;
        }

        /// <summary>
        /// Unlike a download, this builds the OperatingCondition with false as the second argument
        /// and sets Overwrite to true.
        /// </summary>
        private void PrepareForOutput(
            IProgress<ProgressInfo> progress, IOutputCondition[] conditions)
        {
            var connectionInfo = DomainContext.Parameter.GetSystemSetting(viewModel.SelectedSystem.Guid);
            var operatingCondition = new OperatingCondition(conditions, false)
            {
                Overwrite = true,
            };

            var adapter = new ControllerAdapter();
            adapter.PrepareForOutput(connectionInfo, operatingCondition, progress, cts.Token);
        }

        /// <summary>
        /// Puts the reports for these conditions into the selected system's master. Example:
        /// children A and B exist, conditions give B and C, and SelectableCount is 1. B is removed,
        /// the limit warning shows (2 &gt; 1), then only B is added back, leaving A and B.
        /// </summary>
        private void ShowReport(IOutputCondition[] conditions)
        {
            // メインウィンドウだと、印刷範囲印刷枚数指定後に落ちるのでここで
            var reportMaster = GetOrCreateReportMaster();

            var selectedReport = conditions
                .Select(CreateReportChild)
                .ToList();
            // Matching by Title lets a report fetched again replace the old one instead of being
            // added twice. ToList lets the removal avoid changing the collection while it is being
            // enumerated.
            reportMaster.Children.Where(almost => selectedReport.Any(vm => almost.Title == vm.Title))
                        .ToList()
                        .Iterate(vm => reportMaster.Children.Remove(vm));

            if (selectedReport.Count > viewModel.SelectableCount)
            {
                view.ShowReportLimit();
            }

            // When SelectableCount is zero, nothing is added and the process is cancelled in the
            // view.
            if (viewModel.SelectableCount > 0)
            {
                selectedReport.Take(viewModel.SelectableCount)
                              .Iterate(vm => reportMaster.Children.Add(vm));
                view.ShowReportMaster(reportMaster);
            }
            else
            {
                view.CancelProcess();
            }

            // Runs on every path, so the selection is always cleared after a preview attempt.
            viewModel.ClearSelectedItems();
        }

        #endregion


        #region データダウンロード

        /// <summary>
        /// Online systems ask the user, and the answer's Content is passed along. Offline systems
        /// skip the dialog, act as confirmed, and use Content false. Any other GetMethod throws
        /// before anything starts.
        /// </summary>
        public void ConfirmDownload()
        {
            Confirmation<bool> confirm;
            switch (viewModel.SelectedSystem.GetMethod)
            {
                case ReportGetMethod.Online:
                    confirm = view.ConfirmDownload(true);
                    break;
                case ReportGetMethod.Offline:
                    confirm = new Confirmation<bool> { Confirmed = true, Content = false };
                    break;
                default:
                    throw new InvalidOperationException(string.Format(
                        "{0} is not supported.", viewModel.SelectedSystem.GetMethod));
            }
            if (!confirm.Confirmed)
            {
                return;
            }

            // If TryRunning returns false, nothing starts.
            if (!this.TryRunning(view, MessageID.M107))
            {
                return;
            }

            // Needs no default case, because the first switch has already thrown for any other
            // value.
            switch (viewModel.SelectedSystem.GetMethod)
            {
                case ReportGetMethod.Online:
                    view.StartDownload(confirm);
                    break;
                case ReportGetMethod.Offline:
                    ConfirmCreation(confirm);
                    break;
            }
        }

        /// <summary>
        /// Downloads through the controller in the background. The UI then ends the download and
        /// moves on to ConfirmCreation, which is queued as an attached child so the returned task
        /// includes it.
        /// </summary>
        public Task DownloadFile(Confirmation<bool> confirm, IProgress<ProgressInfo> progress)
        {
            // 必要に応じて、CancellationTokenSourceを再作成する。
            // （キャンセルボタン押下後のDispose漏れ対応）
            ResetCancellationToken();

            var conditions = new OutputConditionCreator().Create(viewModel).ToArray();
            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

            var task = Task.Factory.StartNew(() =>
            {
                StartDownload(confirm, progress, conditions);

                // 終了メッセージ→帳票作成に移る処理は時間がかかる場合があるので
                // 終了メッセージで永延に止まらないようにする
                Task.Factory.StartNew(
                    () => CompleteDownload(confirm),
                    default(CancellationToken),
                    TaskCreationOptions.AttachedToParent, // 親子関係を持つ
                    scheduler);
            }, cts.Token);

            // Both failure and cancellation reset the running state and refresh the settings; only
            // a failure also shows the error.
            task.ContinueWith(parent => ShowDownloadError(parent.Exception), 
                default(CancellationToken), TaskContinuationOptions.OnlyOnFaulted, scheduler);
            task.ContinueWith(parent => CancelDownload(),
                default(CancellationToken), TaskContinuationOptions.OnlyOnCanceled, scheduler);

            return task;
        }

        private void StartDownload(Confirmation<bool> confirm, IProgress<ProgressInfo> progress, IOutputCondition[] conditions)
        {
            var connectionInfo = DomainContext.Parameter.GetSystemSetting(viewModel.SelectedSystem.Guid);
            // confirm.Content comes either from the download dialog (online) or is false
            // (offline).
            var operatingCondition = new OperatingCondition(conditions, confirm.Content);

            var adapter = new ControllerAdapter();
            adapter.DownloadFile(connectionInfo, operatingCondition, progress, cts.Token);
        }

        /// <summary>
        /// Does not reset the running state: ConfirmCreation does that on its early exits, and
        /// otherwise the creation's completion handlers do it.
        /// </summary>
        private void CompleteDownload(Confirmation<bool> confirm)
        {
            view.EndDownload();
            ConfirmCreation(confirm);
        }

        private void CancelDownload()
        {
            this.ResetRunningState();

            view.CancelProcess();
            viewModel.UpdateSystemSettings();
        }

        private void ShowDownloadError(AggregateException ex)
        {
            this.ResetRunningState();

            view.ShowDownloadError(ex);
            view.CancelProcess();

            viewModel.UpdateSystemSettings();
        }

        #endregion


        #region 帳票作成

        /// <summary>
        /// Checks run in order: data directory (M220), then report directory (M221), then missing
        /// daily files. Either directory failure resets the running state. If files are missing and
        /// the user declines to go on, Cleanup runs. Otherwise the view starts creation with
        /// isCreationAll passed through.
        /// </summary>
        private void ConfirmCreation(Confirmation<bool> confirm, bool isCreationAll = false)
        {
            var connectionInfo = DomainContext.Parameter.GetSystemSetting(viewModel.SelectedSystem.Guid);
            var spec = new DirectoryPresenceSpecification();
            if (!spec.CanFindDataDirectory(connectionInfo))
            {
                this.ResetRunningState();
                view.ShowDirectoryNothingError(MessageID.M220);
                return;
            }
            if (!spec.CanFindReportDirectory(connectionInfo))
            {
                this.ResetRunningState();
                view.ShowDirectoryNothingError(MessageID.M221);
                return;
            }

            // 指定日の日報データが欠損している場合、警告メッセージを出す
            if (IsMissingDailyFile(connectionInfo, isCreationAll)
                && !view.ConfirmContinueCreation())
            {
                Cleanup();
                return;
            }

            view.StartCreation(confirm, isCreationAll);
        }

        /// <summary>
        /// Reuses the download confirmation dialog with false and runs the creation-all path of
        /// ConfirmCreation.
        /// </summary>
        public void ConfirmCreeationAll()
        {
            var confirm = view.ConfirmDownload(false);
            if (!confirm.Confirmed)
            {
                return;
            }

            this.ConfirmCreation(confirm, true);
        }

        /// <summary>
        /// Returns true when the chosen directory lacks a file for any condition. Creation-all and
        /// online systems read the conditions from the files already in the data directory or the
        /// temp directory. Other systems check the data directory against the view model's current
        /// selection.
        /// </summary>
        private bool IsMissingDailyFile(
            SystemSetting systemSetting, bool isCreationAll)
        {
            string directory;
            IOutputCondition[] conditions;
            if (isCreationAll)
            {
                directory = systemSetting.DataDirectory;
                conditions = new ConditionCompensator()
                    .CompensateFromDirectory(directory)
                    .ToArray();
            }
            else
            {
                switch (viewModel.SelectedSystem.GetMethod)
                {
                    case ReportGetMethod.Online:
                        directory = systemSetting.TempDirectory;
                        conditions = new ConditionCompensator()
                            .CompensateFromDirectory(directory)
                            .ToArray();
                        break;
                    default:
                        directory = systemSetting.DataDirectory;
                        conditions = new OutputConditionCreator()
                            .Create(viewModel)
                            .ToArray();
                        break;
                }
            }

            var spec = new DivideTargetableSpecification();
            return !spec.HasAllFiles(directory, conditions);
        }

        /// <summary>
        /// Unlike ViewReport and DownloadFile, this returns no task. The worker is placed
        /// explicitly on TaskScheduler.Default, and CompleteCreation runs as an attached child on
        /// the UI scheduler.
        /// </summary>
        public void CreateReport(Confirmation<bool> confirm, IProgress<ProgressInfo> progress, bool isCreationAll)
        {
            // 必要に応じて、CancellationTokenSourceを再作成する。
            // （キャンセルボタン押下後のDispose漏れ対応）
            ResetCancellationToken();

            var conditions = new OutputConditionCreator().Create(viewModel).ToArray();
            // IsCreationAll tells the adapter whether this run covers everything or only the
            // selection.
            var operatingCondition = new OperatingCondition(conditions, confirm.Content)
            {
                IsCreationAll = isCreationAll,
            };
            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            var task = Task.Factory.StartNew(() =>
            {
                StartCreation(progress, operatingCondition);
                Task.Factory.StartNew(
                    () => CompleteCreation(conditions),
                    default(CancellationToken),
                    TaskCreationOptions.AttachedToParent, // 親子関係を持つ
                    scheduler);
            }, cts.Token, TaskCreationOptions.None, TaskScheduler.Default);

            task.ContinueWith(parent => ShowCreationError(conditions, parent.Exception), 
                default(CancellationToken), TaskContinuationOptions.OnlyOnFaulted, scheduler);
            task.ContinueWith(parent => CancelCreation(),
                default(CancellationToken), TaskContinuationOptions.OnlyOnCanceled, scheduler);
        }

        private void StartCreation(IProgress<ProgressInfo> progress, OperatingCondition conditions)
        {
            var connectionInfo = DomainContext.Parameter.GetSystemSetting(viewModel.SelectedSystem.Guid);

            var adapter = new ControllerAdapter();
            adapter.CreateReport(connectionInfo, conditions, progress, cts.Token);
        }

        /// <summary>
        /// Resets the running state first. With no conditions there is nothing to preview, so the
        /// view just ends creation.
        /// </summary>
        private void CompleteCreation(IOutputCondition[] conditions)
        {
            this.ResetRunningState();

            if (conditions.Length > 0)
            {
                ShowReport(conditions);
            }
            else
            {
                view.EndCreation();
            }

            viewModel.UpdateSystemSettings();
        }

        /// <summary>
        /// Drops the conditions the server recorded as errors and previews the rest. Example: with
        /// conditions A, B and C and an error token for B, A and C are previewed after the error is
        /// shown. Except compares by equality and also removes duplicates.
        /// </summary>
        private void ShowCreationError(IEnumerable<IOutputCondition> conditions, AggregateException ex)
        {
            var connectionInfo = DomainContext.Parameter.GetSystemSetting(viewModel.SelectedSystemGuid);
            var state = ServerState.GetState(connectionInfo);
            var conditionsExceptError = conditions
                .Except(state.ErrorTokens.Select(e => e.Condition))
                .ToArray();

            this.ResetRunningState();
            view.ShowCreationError(ex);

            if (conditionsExceptError.Any())
            {
                this.CompleteCreation(conditionsExceptError);
            }
            else
            {
                view.CancelProcess();
                viewModel.UpdateSystemSettings();
            }
        }

        private void CancelCreation()
        {
            this.ResetRunningState();

            view.CancelProcess();
            viewModel.UpdateSystemSettings();
        }

        /// <summary>
        /// Used when the user stops because daily files are missing. The adapter gets an empty
        /// condition set, then the running state is reset and the settings refreshed.
        /// </summary>
        private void Cleanup()
        {
            var connectionInfo = DomainContext.Parameter.GetSystemSetting(viewModel.SelectedSystem.Guid);
            var conditions = new OperatingCondition(Enumerable.Empty<IOutputCondition>(), false);

            var adapter = new ControllerAdapter();
            adapter.Cleanup(connectionInfo, conditions);

            this.ResetRunningState();
            viewModel.UpdateSystemSettings();
        }

        #endregion


        #region 期間集計表作成

        /// <summary>
        /// Needs no controller communication. A single period condition is built from the dialog's
        /// dates and its begin and end reading ranges, then previewed directly.
        /// </summary>
        public void CreatePeriodSummary()
        {
            var confirm = view.ShowPeriodSummaryDialog();
            if (!confirm.Confirmed)
            {
                return;
            }
            viewModel.UpdateCreationHistory();

            var item = confirm.Content;
            var condition = OutputConditionFactory.CreatePeriodCondition(
                item.BeginDate, item.EndDate,
                new MeterReadingRange(item.BeginFirstReadingNo, item.BeginLastReadingNo),
                new MeterReadingRange(item.EndFirstReadingNo, item.EndLastReadingNo));
            this.ShowReport(new[] { condition });
        }

        #endregion


        #region キャンセル

        /// <summary>
        /// The UI work for cancellation happens later, in the OnlyOnCanceled continuation, once the
        /// running task sees the token.
        /// </summary>
        public void CancelProcess()
        {
            // Cancelするだけ。
            cts.Cancel();
        }

        #endregion


        #region プレビュー

        /// <summary>
        /// Keeps one master per system Guid. A new one forwards collection changes to
        /// NotifyChangingStatus before it is added to ReportMasters.
        /// </summary>
        private ReportParentViewModel GetOrCreateReportMaster()
        {
            string key = viewModel.SelectedSystem.Guid;
            var reportMaster = viewModel.ReportMasters
                                        .FirstOrDefault(m => m.Guid == key);
            if (reportMaster == null)
            {
                reportMaster = new ReportParentViewModel(key);
                reportMaster.ReportCollectionChanged +=
                    (_, __) => viewModel.NotifyChangingStatus();
                viewModel.ReportMasters.Add(reportMaster);
            }

            return reportMaster;
        }

        private ReportChildViewModel CreateReportChild(IOutputCondition cond)
        {
            var systemSettingVM = viewModel.SelectedSystem;
            // The title set here is the key ShowReport uses to replace earlier reports.
            return new ReportChildViewModel(systemSettingVM, cond)
            {
                Title = ReportGodparent.GetTitle(cond, systemSettingVM.DateFormatType),
            };
        }

        #endregion


        #region キャンセルトークン

        private void ResetCancellationToken()
        {
            if (cts != null)
            {
                cts.Dispose();
            }
            cts = new CancellationTokenSource();
        }

        #endregion


        #region 言語

        /// <summary>
        /// Stores the choice as Candidate and leaves Current alone. Example: Current "ja" with no
        /// candidate: choosing "ja" does nothing. Choosing "en" shows the message and sets
        /// Candidate to "en". Choosing "ja" afterwards is a change from "en", so the message shows
        /// again and Candidate becomes "ja".
        /// </summary>
        public void SetLanguage(string languageCode)
        {
            // 切り替えの殆ど想定しない情報をメモリ上で持っているため、切り替えた情報の復帰方法は再起動のみに限定する
            if (String.IsNullOrWhiteSpace(DomainContext.Parameter.Language.Candidate)
                && (languageCode == DomainContext.Parameter.Language.Current))
            {
                return;
            }
            if (languageCode == DomainContext.Parameter.Language.Candidate)
            {
                return;
            }

            view.ShowChangingLanguage();

            DomainContext.Parameter.Language.Candidate = languageCode;
            viewModel.Language.Update();
        }

        #endregion


        #region 秘密モード

        public void StartHiddenMode()
        {
            // 認証失敗するまでは認証中でも、ウィンドウ最小化の状態から戻すことはできるので、RunningManagerのフラグは立てない。
            if (view.Authenticate())
            {
                // Both the view model and the stored parameter are set, and only after
                // authentication succeeds.
                viewModel.HiddenMode = DomainContext.Parameter.HiddenMode = true;
                view.ShowDebugWindow();
            }

            return;
        }

        #endregion


        #region 行儀良くしようよ

        /// <summary>
        /// Returns false to keep the application open. The user is asked only when some system has
        /// AutoDownload set; otherwise the background workers stop without a prompt.
        /// </summary>
        public bool Terminate()
        {
            bool isAutoDownload = DomainContext.Parameter.SystemSettings
                .Any(s => s.AutoDownload);
            if (isAutoDownload && !view.ConfirmTermination())
            {
                return false;
            }

            // 後片付け
            instructor.Stop();
            notifier.Stop();

            return true;
        }

        #endregion
        
        /// <summary>
        /// Returns an empty string when called before Initialize has created the view model.
        /// </summary>
        string IManuallyRunnablePresenter.GetSelectedSystemGuid()
        {
            if (viewModel != null)
            {
                return viewModel.SelectedSystemGuid;
            }
            return string.Empty;
        }
    }
}
