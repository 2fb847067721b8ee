/*
 * Drives the backup settings screen. It builds a list view model from the shared
 * DomainContext.Parameter system settings, and it lets the user create, edit and delete entries
 * through view dialogs. It also runs a backup of the active entry on a background task.
 * ConfirmBackup marks the presenter as running, and BackupFile starts the work with a fresh
 * cancellation token. One of three continuations on the caller's synchronization context then
 * resets the running state and tells the view how the backup ended, while CancelProcess cancels
 * that token. The isChanged flag records any create, edit or delete and is handed to the view when
 * registration ends.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VALRIVIA.Framework.UI.Forms.Control;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Preferences;
using Midarel.RCS.Progress;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// バックアップ設定プレゼンターを表します。
    /// </summary>
    public class BackupListPresenter : IManuallyRunnablePresenter
    {
        private IBackupListView view;
        private BackupListViewModel viewModel;
        private MessageManager messageManager;
        /// <summary>
        /// Created in the constructor and replaced by ResetCancellationToken before each backup, so
        /// CancelProcess can call Cancel without a null check.
        /// </summary>
        private CancellationTokenSource cts;
        /// <summary>
        /// 変更フラグ
        /// </summary>
        private bool isChanged;

        public BackupListPresenter(IBackupListView view, MessageManager messageManager)
        {
            this.view = view;
            this.messageManager = messageManager;
            this.cts = new CancellationTokenSource();
        }

        public void Initialize(string initialActivatedGuid)
        {
            var parameter = DomainContext.Parameter;

            viewModel = new BackupListViewModel
                (parameter.SystemSettings.Select(s => new BackupSettingViewModel(s)),
                initialActivatedGuid,
                this.messageManager);

            view.ShowViewModel(viewModel);

            //ドロップダウン設定
            InitializeValueList();
        }

        /// <summary>
        /// ドロップダウン設定（型：　方式名/区分）
        /// </summary>
        private void InitializeValueList()
        {
            EquipmentValueListCreator cre = new EquipmentValueListCreator();

            view.SetValueList(cre.CreateSystemTypeList(), cre.CreateAllModelTypeList());
        }

        public void ExecuteCreate()
        {
            if (!view.ShowCreateDialog())
            {
                return;
            }

            // Treats the last entry of SystemSettings as the one the dialog just created; Last()
            // throws if that list is empty.
            var last = new BackupSettingViewModel(DomainContext.Parameter.SystemSettings.Last());
            viewModel.Items.Add(last);
            viewModel.ActiveItem = last;
            isChanged = true;
        }

        public void ExecuteEdit()
        {
            if (!view.ShowEditDialog(viewModel.ActiveItem))
            {
                return;
            }

            isChanged = true;
        }

        public void ExecuteDelete()
        {
            // 削除が可能か判定
            if (!view.IsAllowedDeletion())
            {
                return;
            }

            // Deletion goes ahead only when TryRunning returns true, and the running state is
            // reset right after the synchronous delete.
            if (!this.TryRunning(view, MessageID.M007, true))
            {
                return;
            }
            viewModel.DeleteSelectedItems();   // 削除処理
            isChanged = true;
            this.ResetRunningState();

            // リストが空になったら、各動作を無効にする。
            if (viewModel.Items.Count == 0)
            {
                view.EndSetting();
            }
        }

        public void ConfirmBackup()
        {
            // 開始確認
            if (!view.ConfirmBackup())
            {
                return;
            }

            // 多重動作を防止する。
            if (!this.TryRunning(view, MessageID.M1403, false))
            {
                return;
            }

            // The running state set by TryRunning stays in place here. It is reset by
            // CompleteBackup, CancelBackup or ShowBackupError, the continuations registered in
            // BackupFile.
            view.StartBackup();
        }

        public void BackupFile(Progress.IProgress<ProgressInfo> progress)
        {
            // A new token source for each run keeps an earlier cancellation from making this
            // backup start already canceled.
            this.ResetCancellationToken();
            // The token passed to StartNew cancels the task only if it is signalled before the
            // task starts. Once the task is running, it ends Canceled only if the work throws
            // OperationCanceledException for this token; any other exception makes it Faulted.
            var task = Task.Factory.StartNew(() => this.StartBackup(progress), this.cts.Token);
            // Only one of the three continuations runs, chosen by the task's final state.
            // FromCurrentSynchronizationContext throws InvalidOperationException when there is no
            // current synchronization context, so this method must be called on the UI thread.
            task.ContinueWith(
                parent => this.CompleteBackup(),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext());
            task.ContinueWith(
                parent => this.ShowBackupError(parent.Exception),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted,
                TaskScheduler.FromCurrentSynchronizationContext());
            task.ContinueWith(
                parent => this.CancelBackup(),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnCanceled,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void StartBackup(Progress.IProgress<ProgressInfo> progress)
        {
            // Runs on a pool thread and looks the setting up in DomainContext.Parameter by the
            // active item's Guid instead of taking it from the view model.
            var activeItem = DomainContext.Parameter.GetSystemSetting(viewModel.ActiveItem.Guid);
            var adapter = new ControllerAdapter();

            adapter.BackupFile
                (activeItem,
                progress,
                this.cts.Token);
        }

        private void CompleteBackup()
        {
            this.ResetRunningState();
            view.EndBackup();
        }

        private void CancelBackup()
        {
            this.ResetRunningState();
            view.CancelProcess();
        }
        /// <summary>
        /// Reports the exceptions wrapped in the AggregateException and then has the view cancel
        /// the process, after the running state is cleared.
        /// </summary>
        private void ShowBackupError(AggregateException ex)
        {
            this.ResetRunningState();
            view.ShowBackupError(ex);
            view.CancelProcess();
        }

        public void ChangeDirection(ViewDirection direction)
        {
            // Clears the view's selection before the direction changes.
            view.ResetSelectedStatus();
            viewModel.Direction = direction;
        }

        public void SelectPrevious()
        {
            viewModel.SelectPrevious();
        }

        public void SelectNext()
        {
            viewModel.SelectNext();
        }

        /// <summary>
        ///  バックアップの登録を終了する。
        /// </summary>
        public void EndRegister()
        {
            view.EndRegister(isChanged);
        }

        /// <summary>
        ///  バックアップ処理をキャンセルする。(Thread)
        /// </summary>
        public void CancelProcess()
        {
            cts.Cancel();
        }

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
            return viewModel.Maybe(vm => vm.ActiveItem, null)
                .Maybe(a => a.Guid, string.Empty);
        }
    }
}
