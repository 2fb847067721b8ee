/*
 * Drives the main window: it handles user commands for editing connection and backup settings,
 * downloading report files, creating and showing daily, monthly and period reports, changing the
 * language, refreshing and shutting down. Long work runs as a background task through
 * ControllerAdapter. The UI steps run on a scheduler captured from the caller's synchronization
 * context, and continuations on that scheduler handle faults and cancellation. One
 * CancellationTokenSource is replaced at the start of each background operation and cancelled by
 * CancelProcess. Manual operations claim the selected system's server state through TryRunning,
 * and their completion, cancel and error paths release it with ResetRunningState. Initialize must
 * run before most other members, because it creates the view model, instructor and notifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.Progress;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    public class MainPresenter : IManuallyRunnablePresenter
    {
        //--------------------------------------------------------------------------------
        // 定数宣言
        //--------------------------------------------------------------------------------

        // 通信先の設定変更が通知された時、処理反映を待機するミリ秒
        private const int WaitMilliseconds = 200;

        // V3.0.2 二重リフレッシュ発生防止遅延時間[ms]
        private const int RefreshInterval = 150;

        //--------------------------------------------------------------------------------
        // メンバフィールド
        //--------------------------------------------------------------------------------

        private IMainView view;

        /// <summary>
        /// Created in Initialize and null until then, which GetSelectedSystemGuid checks for.
        /// </summary>
        private MainViewModel viewModel;

        /// <summary>
        /// Shared by ViewReport, DownloadFile and CreateReport. Each of them replaces it through
        /// ResetCancellationToken, and CancelProcess cancels the current one. The adapters read
        /// this.cts.Token at the moment they are called, so they get whichever source is in place
        /// then.
        /// </summary>
        private CancellationTokenSource cts;

        /// <summary>
        /// Started in Initialize and stopped in Terminate.
        /// </summary>
        private OperationInstructor instructor;

        //↓ ADD 2016.11.22 出力時からの変更情報取得機能に対応すべく
        private RecommendationNotifier notifier;
        //↑ ADD 2016.11.22

        // ADD 2016/06/22 赤ハーフウェイ対応 >>>>>
        /// <summary>
        /// 最後にリフレッシュを実行した時刻
        /// </summary>
        private DateTimeOffset refreshedTime;
        // ADD 2016/06/22 <<<<<

        //--------------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------------
        public MainPresenter(IMainView view)
        {
            this.view = view;
            // Created here so that CancelProcess has a source to cancel even before any operation
            // has started.
            this.cts = new CancellationTokenSource();
        }

        //--------------------------------------------------------------------------------
        // パブリックメソッド
        //--------------------------------------------------------------------------------

        /// <summary>
        /// 初期化処理を実行します。
        /// </summary>
        public void Initialize()
        {

            this.viewModel = new MainViewModel();
            view.ShowViewModel(viewModel);

            this.instructor = new OperationInstructor();
            // Started before the notifier, and Terminate stops both in the same order.
            instructor.Start();

            // ADD 2016.12.12 出力時からの変更情報取得機能に対応すべく
            this.notifier = new RecommendationNotifier();
            notifier.DownloadRecommended += (s, e) =>
            {
                // Latest turns the view's recommendation state on, and any other value turns it
                // off.
                view.ChangeRecommendationState(e.Recommendation == Recommendation.Latest);
            };
            notifier.Start();
        }

        /// <summary>
        /// 通信先の編集を実行します。
        /// </summary>
        public void EditSetting()
        {

            // With no systems registered, the register dialog opens; otherwise the list dialog
            // opens and receives the current system's GUID. The side panel is reloaded only when
            // the dialog returns true.
            if (DomainContext.Parameter.SystemSettings.Count() == 0)
            {

                if (view.ShowSystemRegisterDialog())
                {
                    viewModel.UpdateSystemSettings();
                }

            }
            else
            {

                if (view.ShowSystemListDialog(this.GetSelectedSystemGuid()))
                {
                    viewModel.UpdateSystemSettings();
                }

            }

        }


        // ADD 2016/07/06 接続先バックアップ機能 >>>>>
        /// <summary>
        /// 通信先バックアップの編集を実行します。
        /// </summary>
        public void EditBackup()
        {

            // Same branching as EditSetting, but using the backup dialogs.
            if (DomainContext.Parameter.SystemSettings.Count() == 0)
            {

                if (view.ShowBackupRegisterDialog())
                {
                    viewModel.UpdateSystemSettings();
                }

            }
            else
            {

                if (view.ShowBackupListDialog(this.GetSelectedSystemGuid()))
                {
                    viewModel.UpdateSystemSettings();
                }

            }

        }

        // ADD 2016/07/06 >>>>>

        /// <summary>
        /// WEB表示を行います。
        /// </summary>
        public Task ViewReport(Midarel.RCS.Progress.IProgress<ProgressInfo> progress)
        {

            // Replaces the token source so that a cancel left over from an earlier run does not
            // cancel this one.
            ResetCancellationToken();

            // ToArray fixes the selection on the calling thread before the background task starts.
            var conditions = new OutputConditionCreator().Create(this.viewModel).ToArray();

            // Captured here on the calling UI thread. FromCurrentSynchronizationContext throws if
            // the thread has no synchronization context.
            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

            var task = Task.Factory.StartNew(() =>
            {

                this.PrepareForOutput(progress, conditions);

                // The child runs ShowReport on the UI scheduler. AttachedToParent keeps the outer
                // task from completing until the child finishes, and the child's exceptions fault
                // the outer task.
                Task.Factory.StartNew(() => ShowReport(conditions), CancellationToken.None, TaskCreationOptions.AttachedToParent, scheduler);

            }, this.cts.Token);

            // Runs when the token was cancelled before the task started, or when the adapter threw
            // OperationCanceledException for that token.
            task.ContinueWith(parent =>
            {
                this.view.CancelProcess();
            }, CancellationToken.None, TaskContinuationOptions.OnlyOnCanceled, scheduler);

            task.ContinueWith(parent =>
            {
                // Faults here are reported through the creation-error path, which still shows any
                // conditions that have no error token.
                this.ShowCreationError(conditions, parent.Exception);
            }, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, scheduler);

            return task;

        }

        /// <summary>
        /// 出力前に日報ファイルを格納します。
        /// </summary>
        private void PrepareForOutput(Midarel.RCS.Progress.IProgress<ProgressInfo> progress, IOutputCondition[] conditions)
        {

            var systemSetting = DomainContext.Parameter.GetSystemSetting(viewModel.SelectedSystem.Guid);
            // Overwrite is always true here, and the second constructor argument is fixed to false
            // instead of coming from a user confirmation.
            var operatingCondition = new OperatingCondition(conditions, false) { Overwrite = true };

            var adapter = new ControllerAdapter();
            adapter.PrepareForOutput(systemSetting, operatingCondition, progress, this.cts.Token);

        }

        /// <summary>
        /// WEB表示の内容を作成します。
        /// </summary>
        private void ShowReport(IOutputCondition[] conditions)
        {

            var reportMaster = GetOrCreateReportMaster();
            // Titles come from CreateReportChild and serve as the identity of a report within a
            // master.
            var selectedReport = conditions.Select(CreateReportChild).ToList();

            // Existing children whose title matches a new report are removed first, so outputting
            // the same date again replaces its entry instead of adding a duplicate. ToList
            // materialises the matches so that Children is not changed while it is being
            // enumerated.
            reportMaster.Children
                .Where(almost => selectedReport.Any(vm => almost.Title == vm.Title))
                .ToList()
                .Iterate(vm => reportMaster.Children.Remove(vm));

            // Example: with SelectableCount 5 and 7 selected reports, the limit warning is shown
            // and only the first 5 are added. With SelectableCount 0, the warning is shown if any
            // report was selected, nothing is added and the process is cancelled; the matching old
            // children have already been removed by then.
            if (selectedReport.Count > this.viewModel.SelectableCount)
            {
                this.view.ShowReportLimit();
            }

            if (this.viewModel.SelectableCount > 0)
            {

                selectedReport.Take(this.viewModel.SelectableCount)
                    .Iterate(vm => reportMaster.Children.Add(vm));

                this.view.ShowReportMaster(reportMaster);

            }
            else
            {

                this.view.CancelProcess();

            }

            // The selection is cleared on both branches, after the reports have been built from
            // it.
            this.viewModel.ClearSelectedItems();

        }

        //↓ ADD 2016.11.22 出力時からの変更情報取得機能に対応すべく

        /// <summary>
        /// ダウンロードの準備を行います。
        /// </summary>
        public void ConfirmDownload()
        {
            Confirmation<bool> confirm;

            // Online systems ask the user first, while offline systems get an automatic
            // confirmation whose Content is false. Any other method throws before the running
            // state is claimed.
            switch (this.viewModel.SelectedSystem.GetMethod)
            {
                case ReportGetMethod.Online:
                    confirm = view.ConfirmDownload(true);

                    break;

                case ReportGetMethod.Offline:
                    confirm = new Confirmation<bool>()
                    {
                        Confirmed = true,
                        Content = false
                    };
                    break;

                default:
                    throw new InvalidOperationException(
                        $"{viewModel.SelectedSystem.GetMethod} is not supported.");

            }

            if (confirm.Confirmed == false)
            {
                return;
            }

            // Claims the manual-running state. When it refuses, the view has already shown the
            // matching warning.
            if (!this.TryRunning(this.view, MessageID.M107, false, ExceptionEvaluation.Succeeded)) // ignoreProhibitedTime=falseでコール
            {
                return;
            }

            // Online hands the confirmation back to the view to start the download, while offline
            // goes straight to the creation checks. No other value reaches this point, because the
            // first switch throws for it.
            switch (this.viewModel.SelectedSystem.GetMethod)
            {
                case ReportGetMethod.Online:
                    this.view.StartDownload(confirm);
                    break;

                case ReportGetMethod.Offline:
                    this.ConfirmCreation(confirm);
                    break;
            }

        }

        /// <summary>
        /// ファイルをダウンロードします。
        /// </summary>
        public Task DownloadFile(Confirmation<bool> confirm, Midarel.RCS.Progress.IProgress<ProgressInfo> progress)
        {

            ResetCancellationToken();

            var conditions = new OutputConditionCreator().Create(this.viewModel).ToArray();

            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

            // Same task arrangement as ViewReport: the download runs in the background, then
            // CompleteDownload runs on the UI scheduler as an attached child.
            var task = Task.Factory.StartNew(() =>
            {

                // ダウンロード開始
                this.StartDownload(confirm, progress, conditions);

                Task.Factory.StartNew(() => CompleteDownload(confirm), CancellationToken.None, TaskCreationOptions.AttachedToParent, scheduler);

            }, this.cts.Token);

            // Both failure paths release the running state, cancel the view's process and reload
            // the side panel.
            task.ContinueWith(parent =>
            {
                this.ShowDownloadError(parent.Exception);
            }, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, scheduler);

            task.ContinueWith(parent =>
            {
                this.CancelDownload();
            }, CancellationToken.None, TaskContinuationOptions.OnlyOnCanceled, scheduler);

            return task;

        }

        /// <summary>
        /// ダウンロードを開始します。
        /// </summary>
        private void StartDownload(Confirmation<bool> confirm, Midarel.RCS.Progress.IProgress<ProgressInfo> progress, IOutputCondition[] conditions)
        {

            var systemSetting = DomainContext.Parameter.GetSystemSetting(this.viewModel.SelectedSystem.Guid);
            // The Content of the confirmation is passed through unchanged as the second argument.
            var operatingCondition = new OperatingCondition(conditions, confirm.Content);

            var adapter = new ControllerAdapter();

            adapter.DownloadFile(systemSetting, operatingCondition, progress, this.cts.Token);

        }

        /// <summary>
        /// ダウンロードを完了します。
        /// </summary>
        private void CompleteDownload(Confirmation<bool> confirm)
        {

            this.view.EndDownload();

            // The running state claimed in ConfirmDownload is not released here; ConfirmCreation
            // releases it on its failure paths.
            this.ConfirmCreation(confirm);

        }

        /// <summary>
        /// ダウンロードを中止します。
        /// </summary>
        private void CancelDownload()
        {

            this.ResetRunningState();
            this.view.CancelProcess();
            this.viewModel.UpdateSystemSettings();

        }

        /// <summary>
        /// ダウンロードの失敗を通知します。
        /// </summary>
        private void ShowDownloadError(AggregateException ex)
        {

            this.ResetRunningState();
            this.view.ShowDownloadError(ex);
            this.view.CancelProcess();
            this.viewModel.UpdateSystemSettings();

        }

        //↑ ADD 2016.11.22
        //↓ ADD 2016/08/24 ダウンロードインジケーターバグ修正
        /// <summary>
        /// 日報出力を作成を事前チェックします。
        /// </summary>
        private void ConfirmCreation(Confirmation<bool> confirm,bool isCreationAll = false)
        {
           
            // The checks run in order: data directory, report directory, then missing daily files.
            // The first check that fails releases the running state and stops.
            var systemSetting = DomainContext.Parameter.GetSystemSetting(viewModel.SelectedSystem.Guid);
            var directorySpecification = new DirectoryPresenceSpecification();

            if (!directorySpecification.CanFindDataDirectory(systemSetting))
            {
                this.ResetRunningState();
                this.view.ShowDirectoryNothingError(MessageID.M220);
                return;
            }

            if (!directorySpecification.CanFindReportDirectory(systemSetting))
            {
                this.ResetRunningState();
                this.view.ShowDirectoryNothingError(MessageID.M221);
                return;
            }

            // 欠番が存在する場合、操作者に続行するか確認する
            if (IsMissingDailyFile(systemSetting, isCreationAll) && !view.ConfirmContinueCreation())
            {
                // Because of the &&, the continue prompt appears only when files are missing.
                // Declining removes the intermediate data and releases the running state through
                // Cleanup.
                Cleanup();
                return;
            }

            // On success the running state stays claimed while the view starts the creation.
            view.StartCreation(confirm, isCreationAll);

        }
        /// <summary>
        /// Same flow as ConfirmDownload, except that it always asks through ConfirmDownload(false),
        /// claims the state with M401 and passes isCreationAll as true.
        /// </summary>
        public  void ConfirmCreeationAll()
        {
            Confirmation<bool> confirm;            

            confirm = view.ConfirmDownload(false);

            if (confirm.Confirmed == false)
            {
                return;
            }

            if (!this.TryRunning(this.view, MessageID.M401, false, ExceptionEvaluation.Succeeded))
            {
                return;
            }

            //------------------------------------------------------------
            // 一括出力実行開始
            //------------------------------------------------------------
            ConfirmCreation(confirm,true);            

        }
        //↑ ADD 2016/08/24
        //↓ ADD 2016/08/16 DAイベント変更対応
        /// <summary>
        /// 日付間データが存在するかチェックします。
        /// </summary>
        private bool IsMissingDailyFile(SystemSetting systemSetting,bool isCreationAll)
        {
            string directory;

            IOutputCondition[] conditions;

            // Creation-all and online systems derive the conditions from the files already present
            // in the data or temp directory. An offline single creation checks the user's current
            // selection against the data directory.
            if (isCreationAll)
            {
                directory = systemSetting.DataDirectory;
                conditions = new ConditionCompensator().CompensateFromDirectory(directory).ToArray();

            }
            else if (this.viewModel.SelectedSystem.GetMethod == ReportGetMethod.Online)
            {

                directory = systemSetting.TempDirectory;
                conditions = new ConditionCompensator().CompensateFromDirectory(directory).ToArray();

            }
            else
            {
                directory = systemSetting.DataDirectory;
                conditions = new OutputConditionCreator().Create(this.viewModel).ToArray();

            }

            var specification = new DivideTargetableSpecification();
            // Returns true when DivideTargetableSpecification reports that the directory is not
            // ready for those conditions.
            return !specification.IsReady(directory, conditions, systemSetting.IsOnlyOperationTime);

        }

        /// <summary>
        /// 日報出力の作成を開始します。
        /// </summary>
        public void CreateReport(Confirmation<bool> confirm, Midarel.RCS.Progress.IProgress<ProgressInfo> progress, bool isCreationAll)
        {

            ResetCancellationToken();

            // The same snapshot feeds both the operating condition and CompleteCreation, so the
            // reports shown afterwards match the conditions sent to the adapter.
            var conditions = new OutputConditionCreator().Create(this.viewModel).ToArray();
            var operatingCondition = new OperatingCondition(conditions, confirm.Content) { IsCreationAll = isCreationAll };

            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

            // Unlike the other two operations, the outer task names TaskScheduler.Default
            // explicitly. The task is not returned, so callers learn the outcome only through the
            // continuations below.
            var task = Task.Factory.StartNew(() =>
            {

                this.StartCreation(progress, operatingCondition);

                Task.Factory.StartNew(() => CompleteCreation(conditions), CancellationToken.None, TaskCreationOptions.AttachedToParent, scheduler);

            }, this.cts.Token, TaskCreationOptions.None, TaskScheduler.Default);

            task.ContinueWith(parent =>
            {
                this.ShowCreationError(conditions, parent.Exception);
            }, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, scheduler);

            task.ContinueWith(parent =>
            {
                this.CancelCreation();
            }, CancellationToken.None, TaskContinuationOptions.OnlyOnCanceled, scheduler);

        }

        /// <summary>
        /// 日報出力の作成を開始します。
        /// </summary>
        private void StartCreation(Midarel.RCS.Progress.IProgress<ProgressInfo> progress, OperatingCondition conditions)
        {

            var systemSetting = DomainContext.Parameter.GetSystemSetting(this.viewModel.SelectedSystem.Guid);

            var adapter = new ControllerAdapter();
            adapter.CreateReport(systemSetting, conditions, progress, this.cts.Token);

        }

        /// <summary>
        /// 日報出力の作成を完了します。
        /// </summary>
        private void CompleteCreation(IOutputCondition[] conditions)
        {

            // Releases the running state before showing results. ShowCreationError also reaches
            // this point, passing only the conditions that succeeded.
            this.ResetRunningState();

            // An empty array, for example when nothing was selected, ends the creation without
            // opening a report.
            if (conditions.Length > 0)
            {
                ShowReport(conditions);
            }
            else
            {
                this.view.EndCreation();
            }

            this.viewModel.UpdateSystemSettings();

        }

        /// <summary>
        /// 検針親データ作成処理の失敗を通知します。
        /// </summary>
        private void ShowCreationError(IEnumerable<IOutputCondition> conditions, AggregateException ex)
        {

            //--------------------------------------------------------------------------------
            // エラートークンから作成に失敗した日付条件を抽出し、作成済みの条件を算出
            //--------------------------------------------------------------------------------
            var serverState = ServerState.GetState(DomainContext.Parameter.GetSystemSetting(this.viewModel.SelectedSystemGuid));
            // Except relies on the conditions' equality. Example: with conditions for days 1, 2
            // and 3 and an error token for day 2, days 1 and 3 are still shown.
            var outputConditons = conditions.Except(serverState.ErrorTokens.Select(e => e.Condition)).ToArray();

            // The state is released before the error dialog. CompleteCreation releases it again,
            // which only sets it to waiting once more.
            this.ResetRunningState();
            this.view.ShowCreationError(ex);

            //--------------------------------------------------------------------------------
            // 条件が未処理の物があるか？
            //--------------------------------------------------------------------------------
            if (outputConditons.Any())
            {
                // 処理が成功したファイルを表示する
                this.CompleteCreation(outputConditons);
            }else
            {
                //--------------------------------------------------------------------------------
                // 成功したファイルが１つもなければ如何なる場合もダウンロード完了となる。
                //--------------------------------------------------------------------------------
                this.view.CancelProcess();
                this.viewModel.UpdateSystemSettings();
            }
        }

        /// <summary>
        /// 日報出力の作成を中止します。
        /// </summary>
        private void CancelCreation()
        {

            this.ResetRunningState();
            this.view.CancelProcess();
            this.viewModel.UpdateSystemSettings();

        }

        //↑ ADD 2016/08/16 DAイベント変更対応
        //↓ ADD 2016/08/24 ダウンロードインジケーターバグ修正

        /// <summary>
        /// 欠番対策ポップアップYES押下 -> 中間データを消します
        /// </summary>
        private void Cleanup()
        {
            // Step1)選択中のシステムを取得
            var systemSetting = DomainContext.Parameter.GetSystemSetting(this.viewModel.SelectedSystem.Guid);

            // Step2)中間データを消します
            var adapter = new ControllerAdapter();
            // Only the system setting and an empty condition list are passed to the adapter.
            adapter.Cleanup(systemSetting, new OperatingCondition(Enumerable.Empty<IOutputCondition>(), false));

            this.ResetRunningState();

            // Step3)左カラム更新
            this.viewModel.UpdateSystemSettings();

        }
        //↑ ADD 2016/08/24 ダウンロードインジケーターバグ修正
        //--------------------------------------------------------------------------------


        /// <summary>
        /// 期間集計情報を作成します。
        /// </summary>
        public void CreatePeriodSummary()
        {

            Confirmation<CreationHistoryItemViewModel> confirmation = this.view.ShowPeriodSummaryDialog();

            // A cancelled dialog leaves the history and the reports untouched.
            if (confirmation.Confirmed == false)
            {
                return;
            }

            // The history is reloaded after the dialog closes and before its content is used.
            this.viewModel.UpdateCreationHistory();
            CreationHistoryItemViewModel createHistory = confirmation.Content;

            IOutputCondition conditions = OutputConditionFactory.CreatePeriodCondition(
                createHistory.BeginDate, createHistory.EndDate,
                new MeterReadingRange(createHistory.BeginFirstReadingNo, createHistory.BeginLastReadingNo),
                new MeterReadingRange(createHistory.EndFirstReadingNo, createHistory.EndLastReadingNo)
                );

            // Shows the single period report on the calling thread, with no background creation
            // and no running-state claim.
            ShowReport(new []{ conditions });

        }


        //↓ ADD 2016.11.22 出力時からの変更情報取得機能に対応すべく
        /// <summary>
        /// リムーバブルドライブからコピーします。
        /// </summary>
        public void CopyFromRemovableDrive()
        {
            // リムーバブルコピーの実行制限を追加 >>>>>
            if (!this.TryRunning(this.view, MessageID.M012))
            {
                return;
            }
            // The state is released at once. TryRunning acts only as a gate against prohibited
            // time and automatic runs, and the copy itself does not hold the state.
            this.ResetRunningState();
            // リムーバブルコピーの実行制限を追加 <<<<<

            if (this.view.ShowCopySourceBrowser())
            {
                this.viewModel.UpdateSystemSettings();
            }

        }
        //↑ ADD 2016.11.22

        /// <summary>
        /// 処理を中断いたします。
        /// </summary>
        public void CancelProcess()
        {
            // Cancels whichever source ResetCancellationToken installed last. A running operation
            // sees the cancel through the token its adapter received.
            this.cts.Cancel();
        }

        /// <summary>
        /// 作成したレポートにおいて根親となるオブジェクトを作成します。
        /// </summary>
        private ReportParentViewModel GetOrCreateReportMaster()
        {

            string key = this.viewModel.SelectedSystem.Guid;
            // There is one master per system GUID. A new master is wired so that any change to its
            // report collection refreshes the view model's status, and then it is added to
            // ReportMasters.
            var vm = this.viewModel.ReportMasters.FirstOrDefault(m => m.Guid == key);

            if (vm == null)
            {

                vm = new ReportParentViewModel(key);

                vm.ReportCollectionChanged +=
                    (_, __) => this.viewModel.NotifyChangingStatus();

                this.viewModel.ReportMasters.Add(vm);

            }

            return vm;

        }

        /// <summary>
        /// ビューモデルを生成します。
        /// </summary>
        private ReportChildViewModel CreateReportChild(IOutputCondition cond)
        {

            var selectedSystem = this.viewModel.SelectedSystem;

            // DateFormatType is cast to the enum to build the title, and the title is the key
            // ShowReport uses to replace older entries.
            return new ReportChildViewModel(selectedSystem, cond)
            {
                Title = ReportGodparent.GetTitle(cond, (DateFormatType)selectedSystem.DateFormatType)
            };

        }

        /// <summary>
        /// キャンセレーショントークンを初期化します。
        /// </summary>
        private void ResetCancellationToken()
        {

            if (this.cts != null)
            {
                // The old source is disposed before it is replaced.
                this.cts.Dispose();
            }

            this.cts = new CancellationTokenSource();

        }

        //--------------------------------------------------------------------------------
        // 言語設定
        //--------------------------------------------------------------------------------
        public void SetLanguage(string languageCode)
        {

            // Choosing the current language does nothing. Otherwise the view is told first, then
            // the setting is saved and the view model's language text is updated.
            if (languageCode == DomainContext.Parameter.Language.Current)
            {
                return;
            }

            this.view.ShowChangingLanguage();

            DomainContext.Parameter.Language.Current = languageCode;
            DomainContext.Parameter.Save();

            this.viewModel.Language.Update();

        }

        //--------------------------------------------------------------------------------
        // 再描画
        //--------------------------------------------------------------------------------
        public void Refresh()
        {

            // Each call restamps refreshedTime and schedules a check 200 ms later on the UI
            // scheduler, and only a check that finds at least 150 ms since the newest call
            // updates. Example: calls at 0 and 100 ms are checked at 200 ms (100 ms elapsed,
            // skipped) and at 300 ms (200 ms elapsed, update), so a burst gives one update. Calls
            // at 0 and 40 ms both update, at 200 and 240 ms.
            this.refreshedTime = DateTimeOffset.Now;

            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(WaitMilliseconds);
            }).ContinueWith(_ =>
            {

                if (DateTimeOffset.Now - this.refreshedTime >= TimeSpan.FromMilliseconds(RefreshInterval))
                {
                    this.viewModel.UpdateSystemSettings();
                }

            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// デバッグ画面表示
        /// </summary>
        public void StartHiddenMode()
        {

            // Only an explicit true from Authenticate enters hidden mode.
            if (view.Authenticate() == true)
            {

                // Sets the flag on both the view model and the shared parameters before the debug
                // window is shown.
                viewModel.HiddenMode = DomainContext.Parameter.HiddenMode = true;

                view.ShowDebugWindow();

            }
        }
        /// <summary>
        /// 端末を終了します。
        /// </summary>
        public bool Terminate()
        {

            //--------------------------------------------------------------------------------
            // バックアップ対象が含まれていた場合はメッセージ表示
            //--------------------------------------------------------------------------------
            if (!DomainContext.Parameter.SystemSettings.Any(s => s.AutoDownload)
                || this.view.ConfirmTermination())
            {
                // Termination goes ahead without asking when no system has AutoDownload; otherwise
                // the user must confirm. Stopping relies on Initialize having created the
                // instructor and the notifier.
                this.instructor.Stop();

                //↓ ADD 2016.11.22
                notifier.Stop();
                //↑ ADD 2016.11.22

                return true;
            }

            // A refusal keeps the application running and leaves the background services started.
            return false;
        }

        /// <summary>
        /// 選択中のシステムのGUIDを返却します。
        /// </summary>
        public string GetSelectedSystemGuid()
        {
            if (this.viewModel != null)
            {
                return this.viewModel.SelectedSystemGuid;
            }

            // Before Initialize there is no view model, so an empty string is returned instead.
            return "";
        }

    }
}
