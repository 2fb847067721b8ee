/*
 * Copies a system template from a chosen path into one system setting, which is found by GUID when
 * the presenter is built. Initialize creates the view model whose SelectedPath feeds both the
 * confirmation and the copy, so it must run before the other calls. ConfirmCopySource asks the
 * view to confirm and calls TryRunning before telling the view to start. CopyFiles runs the
 * controller copy on a pool thread with a fresh cancellation token. Exactly one of three
 * continuations then ends the run on the calling thread's context, each resetting the running
 * state before updating the view.
 */
namespace Midarel.RCS.Presenter
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Midarel.RCS.Models.Connects;
    using Midarel.RCS.Preferences;
    using Midarel.RCS.Progress;
    using Midarel.RCS.ViewModels;
    using Midarel.RCS.Views;

    /// <summary>
    /// システムへンテプレートの転写画面を操作するプレゼンターです。
    /// </summary>
    public class CopySourcePresenter : IManuallyRunnablePresenter
    {
        /// <summary>
        /// システムへンテプレートの転写画面を操作するインターフェイスを取得または設定します。
        /// </summary>
        private ICopySourceView view;

        /// <summary>
        /// システムへンテプレートの転写画面の表示モデルを取得または設定します。
        /// </summary>
        private CopySourceViewModel viewModel;

        /// <summary>
        /// システムへンテプレートの転写先となるシステム設定を取得または設定します。
        /// </summary>
        private SystemSetting systemSetting;

        /// <summary>
        /// コントローラーの非同期処理をキャンセル可能にトークンを取得または設定します。
        /// </summary>
        private CancellationTokenSource cts;

        public CopySourcePresenter(ICopySourceView view, string settingGuid)
        {
            this.view = view;
            // The setting is resolved once here; later calls use this instance and its Name and
            // Guid.
            this.systemSetting = DomainContext.Parameter.GetSystemSetting(settingGuid);
        }

        public void Initialize()
        {
            this.viewModel = new CopySourceViewModel(this.systemSetting);
            this.view.BindingDataSource(this.viewModel);
        }

        public void ConfirmCopySource()
        {
            // Returns early when the view's confirmation, given the selected path and the target
            // system name, returns false.
            if (!this.view.ConfirmCopySource(this.viewModel.SelectedPath, this.systemSetting.Name))
            {
                return;
            }

            // TryRunning, called with message M012, must also return true before the view is told
            // to start.
            if (!this.TryRunning(this.view, MessageID.M012))
            {
                return;
            }

            this.view.StartCopySource();
        }

        /// <summary>
        /// システムへンプレートの転写処理を行います。
        /// </summary>
        /// <param name="progress">進捗状況を通知する方法を指定します。</param>
        public void CopyFiles(Progress.IProgress<ProgressInfo> progress)
        {
            // A new token source is made for each run, so a cancel from an earlier run cannot
            // affect this one.
            this.ResetCancellationToken();

            // Because the token is passed to StartNew, a cancel before the task starts leaves it
            // Canceled without running StartCopy; the same token also goes to the controller.
            var task = Task.Factory.StartNew(() => this.StartCopy(progress), this.cts.Token, TaskCreationOptions.None, TaskScheduler.Default);

            // The three continuations use mutually exclusive options, so one runs per outcome: ran
            // to completion, faulted or canceled. FromCurrentSynchronizationContext is evaluated
            // here, so CopyFiles must be called on a thread that has a synchronization context,
            // such as the UI thread. Each continuation then updates the view on that thread.
            task.ContinueWith(parent => { this.CompleteCopy(); }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());
            task.ContinueWith(parent => { this.ShowCopyError(parent.Exception); }, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
            task.ContinueWith(parent => { this.CancelCopy(); }, CancellationToken.None, TaskContinuationOptions.OnlyOnCanceled, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// コントローラーの転写処理を開始します。
        /// </summary>
        /// <param name="progress">進捗状況を通知する方法を指定します。</param>
        private void StartCopy(Progress.IProgress<ProgressInfo> progress)
        {
            var controller = new ControllerAdapter();
            // The token lets CancelProcess stop the controller copy. If the controller throws
            // OperationCanceledException for this token, the task ends Canceled and CancelCopy
            // runs instead of ShowCopyError.
            controller.CopySource(this.systemSetting, this.viewModel.SelectedPath, progress, this.cts.Token);
        }

        /// <summary>
        /// システムへンプレートの転写処理を完了します。
        /// </summary>
        private void CompleteCopy()
        {
            // On all three outcome paths, the running state is reset before the view is told the
            // copy has ended.
            this.ResetRunningState();
            this.view.EndCopySource();
        }

        /// <summary>
        /// 処理完了待ちAggregateException内のメッセージを表示します。
        /// </summary>
        /// <param name="ex">処理完了待ちAggregateExceptionを指定します。</param>
        private void ShowCopyError(AggregateException ex)
        {
            this.ResetRunningState();
            // The view receives the whole AggregateException and then goes through CancelProcess,
            // the same ending as a cancelled run.
            this.view.ShowCopyError(ex);
            this.view.CancelProcess();
        }

        /// <summary>
        /// システムへンプレートの転写処理を終了します。
        /// </summary>
        private void CancelCopy()
        {
            this.ResetRunningState();
            this.view.CancelProcess();
        }

        /// <summary>
        /// コントローラーの非同期処理をキャンセルするトークンを初期化します。
        /// </summary>
        private void ResetCancellationToken()
        {
            if (this.cts != null)
            {
                // Disposes the previous source; the field is null only before the first run.
                this.cts.Dispose();
            }

            this.cts = new CancellationTokenSource();
        }

        /// <summary>
        /// システムへンテプレートの転写処理をキャンセルします。
        /// </summary>
        public void CancelProcess()
        {
            // Signals the current run's token. The task ends Canceled only if cancellation is seen
            // before it starts, or is thrown by the controller.
            this.cts.Cancel();
        }

        /// <summary>
        /// 転写対象となったシステムのGUIDを取得します。
        /// </summary>
        /// <returns>システムのGUIDを返します。</returns>
        string IManuallyRunnablePresenter.GetSelectedSystemGuid()
        {
            // Explicit interface member returning the GUID of the setting being copied into.
            return this.systemSetting.Guid;
        }
    }
}
