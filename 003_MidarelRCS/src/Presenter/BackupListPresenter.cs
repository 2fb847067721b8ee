/*
 * Drives the backup-settings list screen. Initialize wraps every stored system setting in a
 * BackupSettingViewModel and hands the list to the view. The Execute methods run the view's
 * dialogs, mirror their results into the list and record any change in isChanged for EndRegister.
 * Deleting and confirming a backup first claim the selected system's manual-run state through
 * TryRunning, and ResetRunningState gives it back. BackupFile runs the backup on a worker task and
 * routes its outcome to the UI thread through one of three continuations, sharing cts with
 * CancelProcess.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using VALRIVIA.Framework.UI.Forms.Control;

using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Preferences;
using Midarel.RCS.Properties;
using Midarel.RCS.Progress;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// バックアップ設定一覧画面のイベントを処理し、ユーザー インターフェイスと基準データの間を調整する機能を定義するクラスです。
    /// </summary>
    public class BackupListPresenter : IManuallyRunnablePresenter
    {
        /// <summary>
        /// システム一覧の操作を表します。
        /// </summary>
        private IBackupListView view;

        /// <summary>
        /// システム一覧モデルを表します。
        /// </summary>
        private BackupListViewModel viewModel;

        /// <summary>
        /// メッセージの動的な管理を行います。
        /// </summary>
        private MessageManager messageManager;

        /// <summary>
        /// システム一覧操作に関するキャンセル通知を表します。
        /// </summary>
        private CancellationTokenSource cts;

        /// <summary>
        /// バックアップ設定の内容が変更されたかどうかを保持します。
        /// </summary>
        private bool isChanged;

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="view">システム一覧の操作を表します。</param>
        /// <param name="messageManager">メッセージの動的な管理を行います。</param>
        public BackupListPresenter(IBackupListView view, MessageManager messageManager)
        {
            this.view = view;
            this.messageManager = messageManager;
            // Created up front so CancelProcess can be called before any backup has run;
            // BackupFile replaces it on each run.
            this.cts = new CancellationTokenSource();
        }

        /// <summary>
        /// システム一覧の初期処理を行います。
        /// </summary>
        public void Initialize()
        {
            // パラメータを取得
            var parameter = DomainContext.Parameter;

            // システム一覧を作成
            viewModel =
                    new BackupListViewModel(
                        parameter.SystemSettings.Select(s =>
                    {
                        // Each stored setting gets its own view model, so the list follows the
                        // order of DomainContext.Parameter.SystemSettings.
                        return new BackupSettingViewModel(s);
                    }),
                        messageManager);

            // システム一覧画面を表示
            view.ShowViewModel(viewModel);

            // 値リストの設定
            InitializeValueList();
        }

        /// <summary>
        /// 値リストの初期化を行います。
        /// </summary>
        private void InitializeValueList()
        {
            var creator = new EquipmentValueListCreator();

            // ケーブルテレビ局名および機器型名の値リストを設定
            view.SetValueList(creator.CreateSystemTypeList(), creator.CreateAllModelTypeList());
        }

        /// <summary>
        /// 設定の登録に関する処理を行います。
        /// </summary>
        public void ExecuteCreate()
        {
            if (view.ShowCreateDialog() == false)
            {
                // 登録をしない場合は何もしない
                return;
            }

            // 登録処理
            // パラメータを取得
            var parameter = DomainContext.Parameter;
            // Takes the dialog's result from the last entry of SystemSettings, so the newly
            // registered setting is expected there; Last throws if the collection is empty.
            var vm = new BackupSettingViewModel(parameter.SystemSettings.Last());

            // コレクションに追加
            viewModel.Items.Add(vm);

            // 最新の項目を選択状態して対象の項目を表示
            viewModel.ActiveItem = vm;

            // Once set, this stays true for the presenter's lifetime; EndRegister hands it to the
            // view.
            isChanged = true;
        }

        /// <summary>
        /// 設定の編集に関する処理を行います。
        /// </summary>
        /// <remarks>
        /// 変更の確認や、入力の妥当性の検証を画面側の責務としているが、モデルで取り扱っても良いと思われる。
        /// </remarks>
        public void ExecuteEdit()
        {
            // Only a true result from the dialog marks the list as changed; the presenter copies
            // nothing back itself.
            if (view.ShowEditDialog(viewModel.ActiveItem))
            {
                isChanged = true;
            }
        }

        /// <summary>
        /// 設定の削除に関する処理を行います。
        /// </summary>
        /// <remarks>
        /// 削除の確認を画面側の責務としているが、モデルで取り扱っても良いと思われる。
        /// </remarks>
        public void ExecuteDelete()
        {
            if (!view.IsAllowedDeletion())
            {
                return;
            }

            // 連続実行時は終了する
            if (!this.TryRunning(view, MessageID.M007, true))
            {
                return;
            }

            // Reached only after TryRunning succeeded. Passing true skips the prohibited-time
            // check, so deletion is refused only while an automatic operation runs on the selected
            // system.
            viewModel.DeleteSelectedItems();

            isChanged = true;
            this.ResetRunningState();

            // バックアップ設定の一覧の項目数が0件の場合
            if (viewModel.Items.Count == 0)
            {
                // 登録または編集画面の場合は一覧画面へ遷移する
                view.EndSetting();
            }
        }

        /// <summary>
        /// 設定一覧で選択したバックアップ設定でバックアップを開始する。
        /// </summary>
        public void ConfirmBackup()
        {
            // バックアップの確認ダイアログを表示
            if (!view.ConfirmBackup())
            {
                return;
            }

            // 連続実行時は終了する
            if (!this.TryRunning(view, MessageID.M1403))
            {
                // Unlike deletion, this call keeps the prohibited-time check, so a backup is also
                // refused inside that window. The manual-run state it sets is released by
                // ResetRunningState in CompleteBackup, CancelBackup or ShowBackupError.
                return;
            }

            // バックアップを開始
            view.StartBackup();
        }

        /// <summary>
        /// バックアップを開始します。
        /// </summary>
        /// <param name="progress">バックアップの進捗状態を通知する操作を提供します。</param>
        public void BackupFile(IProgress<ProgressInfo> progress)
        {
            // Gives each run a fresh, uncancelled token; without it, a Cancel from an earlier run
            // would leave the new task cancelled before it starts.
            this.ResetCancellationToken();
            
            // Runs StartBackup on a thread-pool thread. The task ends Canceled if the token is
            // cancelled before it starts, or if the work throws OperationCanceledException
            // carrying this token; any other exception ends it Faulted.
            Task task = System.Threading.Tasks.Task.Factory.StartNew(() => this.StartBackup(progress), cts.Token);

            // Exactly one of the three continuations runs, chosen by the task's final state. They
            // take CancellationToken.None so they still run after cts is cancelled.
            // FromCurrentSynchronizationContext puts them on the calling thread's context, so
            // BackupFile must be called where a SynchronizationContext exists, or it throws
            // InvalidOperationException.
            task.ContinueWith(
                parent => this.CompleteBackup(),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext());

            // parent.Exception is the AggregateException wrapping whatever the backup threw.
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

        /// <summary>
        /// バックアップを開始します。
        /// </summary>
        /// <param name="progress">進捗状態を通知する操作を提供します。</param>
        private void StartBackup(IProgress<ProgressInfo> progress)
        {
            // バックアップを開始する
            var systemSetting = DomainContext.Parameter.GetSystemSetting(viewModel.ActiveItem.Guid);
            // Runs on the worker thread, so the active item's Guid is read when the task starts.
            // ControllerAdapter receives cts.Token so that CancelProcess can stop it.
            var adapter = new ControllerAdapter();
            adapter.BackupFile(systemSetting, progress, cts.Token);
        }

        /// <summary>
        /// バックアップの終了時の処理を行います。
        /// </summary>
        private void CompleteBackup()
        {
            // The manual-run state is released before the view is told the backup ended.
            this.ResetRunningState();

            // バックアップを終了する
            view.EndBackup();
        }

        /// <summary>
        /// バックアップのキャンセル時の処理を行います。
        /// </summary>
        private void CancelBackup()
        {
            this.ResetRunningState();
            view.CancelProcess();
        }

        /// <summary>
        /// バックアップ実行時のエラー通知処理を行います。
        /// </summary>
        /// <param name="ex">エラー情報。</param>
        private void ShowBackupError(AggregateException ex)
        {
            // The state is released before the error is shown, so it stays free while the error is
            // on screen; the view then goes through the same CancelProcess path as a cancelled
            // backup.
            this.ResetRunningState();
            view.ShowBackupError(ex);
            view.CancelProcess();
        }

        /// <summary>
        /// 矢印の方向を切り替えます。
        /// </summary>
        /// <param name="direction">矢印の方向。</param>
        public void ChangeDirection(ViewDirection direction)
        {
            // Clears the view's selection before the view model's direction changes.
            view.ResetSelectedStatus();
            viewModel.Direction = direction;
        }

        /// <summary>
        /// 一つ前の矢印へ移動します。
        /// </summary>
        public void SelectPrevious()
        {
            viewModel.SelectPrevious();
        }

        /// <summary>
        /// 一つ後の矢印へ移動します。
        /// </summary>
        public void SelectNext()
        {
            viewModel.SelectNext();
        }

        /// <summary>
        /// 終了時の処理を行います。
        /// </summary>
        public void EndRegister()
        {
            // isChanged tells the view whether any create, edit or delete succeeded while this
            // screen was open.
            view.EndRegister(isChanged);
        }

        /// <summary>
        /// 処理をキャンセルします。
        /// </summary>
        public void CancelProcess()
        {
            // Only signals the token. Which continuation then runs depends on whether the task had
            // already started and on how ControllerAdapter reacts to the token.
            cts.Cancel();
        }

        /// <summary>
        /// キャンセルトークンをリセットします。
        /// </summary>
        private void ResetCancellationToken()
        {
            if (cts != null)
            {
                cts.Dispose();
            }

            cts = new CancellationTokenSource();
        }

        /// <summary>
        /// 接続をつかさどる操作対象になるシステムのガイドを取得します。
        /// </summary>
        /// <returns>システムのガイドを返します。ガイドを取得できない場合、空の文字列を返します。</returns>
        string IManuallyRunnablePresenter.GetSelectedSystemGuid()
        {
            // 表示中のシステムのガイドを返す
            return viewModel.Maybe(vm => vm.ActiveItem, null).Maybe(a => a.Guid, "");
        }
    }
}
