/*
 * Drives the billing schedule list for one system setting. The list view model is built in the
 * constructor and shown by Initialize, and the toolbar methods edit schedules through it.
 * Downloads and uploads of the billing file run on background tasks, and both follow the same
 * pattern. A confirmation method asks the user and has the view start the transfer. The transfer
 * method then creates a fresh cancellation token and starts the work, and continuations on the
 * caller's synchronization context reset the running state and report completion, error or
 * cancellation to the view. A finished download also cleans up the billing file and refreshes the
 * list and header.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VALRIVIA.Framework.UI.Forms.Control;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Preferences;
using Midarel.RCS.Progress;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// 料金スケジュール一覧プレゼンターを表します。
    /// </summary>
    public class BillingScheduleListPresenter : IManuallyRunnablePresenter
    {
        private IBillingScheduleListView view;
        private SystemSettingViewModel systemSetting;
        private BillingScheduleListViewModel viewModel;
        private ControlManager controlManager;
        /// <summary>
        /// Stays null until the first DownloadFile or UploadFile call creates it, which is why
        /// CancelProcess checks for null.
        /// </summary>
        private CancellationTokenSource cts;

        public BillingScheduleListPresenter(IBillingScheduleListView view, SystemSettingViewModel systemSetting, ControlManager controlManager)
        {
            this.view = view;
            this.systemSetting = systemSetting;
            this.controlManager = controlManager;
            // The view model is built here, so the toolbar methods can use it even before
            // Initialize shows it.
            this.viewModel = new BillingScheduleListViewModel(systemSetting, this.controlManager);
        }

        public void Initialize()
        {
            view.ShowViewModel(viewModel);
        }

        public void ConfirmDownload()
        {
            // ダウンロードを実行するか確認
            if (!view.ConfirmDownload())
            {
                return;
            }

            // 操作開始
            view.StartDownload();
        }

        public void ConfirmUpload()
        {
            // With unsaved changes the user must agree to overwrite before any upload. Declining
            // abandons the upload too, and agreeing saves the items before the upload confirmation
            // is shown.
            if (viewModel.CanSave)
            {
                // 保存を実行するか確認
                if (!view.ConfirmOverwrite())
                {
                    return;
                }
                this.ExecuteSave();
            }
            if (!view.ConfirmUpload())
            {
                return;
            }

            // 操作開始
            view.StartUpload();
        }

        /// <summary>
        /// ダウンロードを開始します。
        /// </summary>
        public void DownloadFile(Progress.IProgress<ProgressInfo> progress)
        {
            this.ResetCancellationToken();
            // The token cancels the task only if it is signalled before the task starts, or if the
            // work throws OperationCanceledException for it. FromCurrentSynchronizationContext
            // throws without a current context, so this method must be called from the UI thread.
            var task = Task.Factory.StartNew(() => this.StartDownload(progress), this.cts.Token);
            task.ContinueWith(
                parent => this.CompleteDownload(),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext());
            task.ContinueWith(
                parent => this.ShowDownloadError(parent.Exception),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted,
                TaskScheduler.FromCurrentSynchronizationContext());
            task.ContinueWith(
                parent => this.CancelDownload(),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnCanceled,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void StartDownload(Progress.IProgress<ProgressInfo> progress)
        {
            // Runs on a pool thread and looks the model up by the Guid of the system setting given
            // at construction.
            var model = DomainContext.Parameter.GetSystemSetting(this.systemSetting.Guid);
            var adapter = new ControllerAdapter();
            adapter.DownloadBillingFile(model, progress, this.cts.Token);
        }

        private void CompleteDownload()
        {
            // Runs on the UI thread. The running state is reset and the view is told the download
            // ended, then Cleanup runs synchronously, and only after that are the list and the
            // header refreshed.
            this.ResetRunningState();
            view.EndDownload();
            Cleanup();
            viewModel.Update();
            view.UpdateHeader();
        }
        private void Cleanup()
        {
            var model = DomainContext.Parameter.GetSystemSetting(this.systemSetting.Guid);
            var adapter = new ControllerAdapter();
            // Cleanup is given an operating condition with no output conditions and a false flag.
            adapter.CleanupBillingFile(
                model,
                new OperatingCondition(Enumerable.Empty<Models.Documents.IOutputCondition>(), false));
            this.ResetRunningState();
        }

        private void CancelDownload()
        {
            this.ResetRunningState();
            view.CancelProcess();
        }

        private void ShowDownloadError(AggregateException ex)
        {
            // The running state is cleared before the error is shown, so it is not left set while
            // the user reads the message.
            this.ResetRunningState();
            view.ShowDownloadError(ex);
            view.CancelProcess();
        }

        /// <summary>
        /// アップロードを開始します。
        /// </summary>
        public void UploadFile(Progress.IProgress<ProgressInfo> progress)
        {
            // Mirrors DownloadFile, with the same token and continuation rules.
            this.ResetCancellationToken();
            var task = Task.Factory.StartNew(() => this.StartUpload(progress), this.cts.Token);
            task.ContinueWith(
                parent => this.CompleteUpload(),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext());
            task.ContinueWith(
                parent => this.ShowUploadError(parent.Exception),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted,
                TaskScheduler.FromCurrentSynchronizationContext());
            task.ContinueWith(
                parent => this.CancelUpload(),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnCanceled,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void StartUpload(Progress.IProgress<ProgressInfo> progress)
        {
            var model = DomainContext.Parameter.GetSystemSetting(this.systemSetting.Guid);
            var adapter = new ControllerAdapter();
            adapter.UploadBillingFile(model, progress, this.cts.Token);
        }

        private void CompleteUpload()
        {
            // Unlike a completed download, an upload is followed by no cleanup and no list
            // refresh.
            this.ResetRunningState();
            view.EndUpload();
        }

        private void CancelUpload()
        {
            this.ResetRunningState();
            view.CancelProcess();
        }

        private void ShowUploadError(AggregateException ex)
        {
            this.ResetRunningState();
            view.ShowUploadError(ex);
            view.CancelProcess();
        }

        /// <summary>
        /// 料金スケジュールの操作を終了します。
        /// </summary>
        public void CancelProcess()
        {
            // Does nothing if the token source has not been created yet, because cts is assigned
            // only when a transfer starts.
            if (cts != null)
            {
                cts.Cancel();
            }
        }

        #region ツールバーメソッド
        /// <summary>
        /// スケジュールを保存します。
        /// </summary>
        public void ExecuteSave()
        {
            // Also called from ConfirmUpload once the user agrees to overwrite.
            this.viewModel.SaveItems();
        }
        /// <summary>
        /// スケジュールを新規登録します。
        /// </summary>
        public void ExecuteNew()
        {
            // An empty string prefills the input, and a null or empty result creates nothing.
            var name = this.view.InputScheduleName(string.Empty);
            if (!string.IsNullOrEmpty(name))
            {
                this.viewModel.CreateItem(name);
            }
        }

        /// <summary>
        /// スケジュールを複写します。
        /// </summary>
        public void ExecuteCopy()
        {
            this.viewModel.CopyItem();
        }

        /// <summary>
        /// 料金スケジュールを貼り付けます。
        /// </summary>
        public void ExecutePaste()
        {
            this.viewModel.PasteItem();
        }

        /// <summary>
        /// スケジュールの削除処理を実行します。
        /// </summary>
        public void ExecuteDelete()
        {
            // 削除が可能か判定
            if (!this.view.IsAllowedDeletion())
            {
                return;
            }

            // 料金スケジュール一覧画面から削除を実行
            this.viewModel.DeleteItem();
        }

        /// <summary>
        /// スケジュール名を修正処理を実行します。
        /// </summary>
        public void ExecuteEdit()
        {
            // Only the first selected row is used, and its current name prefills the input.
            // EditItem is given just the new name, and a null or empty one changes nothing.
            var target = viewModel.ListItems.FirstOrDefault(x => x.Selected);
            if (target == null)
            {
                return;
            }
            var name = this.view.InputScheduleName(target.ScheduleName);
            if (!string.IsNullOrEmpty(name))
            {
                this.viewModel.EditItem(name);
            }
        }

        /// <summary>
        /// スケジュール修正画面の処理を実行します。
        /// </summary>
        /// <param name="target">スケジュール</param>
        public void ExecuteSetting(BillingScheduleViewModel target)
        {
            this.view.ShowSettingDialog(target);
        }

        /// <summary>
        /// スケジュール修正画面の終了処理を実行します。
        /// </summary>
        public bool CloseSetting()
        {
            // Short-circuits: with no unsaved changes it returns false without asking. Otherwise
            // it returns the user's answer to the discard confirmation; for example, CanSave true
            // with the user agreeing gives true.
            return this.viewModel.CanSave && this.view.ConfirmDiscard();
        }
        #endregion

        /// <summary>
        /// Disposes the previous source before replacing it, so each transfer gets a token that has
        /// not been canceled.
        /// </summary>
        private void ResetCancellationToken()
        {
            if (this.cts != null)
            {
                this.cts.Dispose();
            }
            this.cts = new CancellationTokenSource();
        }

        string IManuallyRunnablePresenter.GetSelectedSystemGuid()
        {
            // Always returns the setting fixed at construction, whatever is selected in the list.
            return systemSetting.Guid;
        }
    }
}
