/*
 * Drives the backup-setting registration screen for both new and existing settings. The
 * constructor makes editViewModel a copy of the original, or of a blank SystemSetting. Initialize
 * wires that copy's PropertyChanged to refresh the model-name list and the item appearance.
 * Register either commits the copy and updates the original, or closes without saving. Connect
 * runs ControllerAdapter.FetchSchedule on a worker task with the values being edited and writes
 * the fetched schedule into the copy. Register and the connect path claim the system's manual-run
 * state through TryRunning and release it with ResetRunningState.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Preferences;
using Midarel.RCS.Progress;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// バックアップ設定登録画面のイベントを処理し、ユーザー インターフェイスと基準データの間を調整する機能を定義するクラスです。
    /// </summary>
    public class BackupRegisterPresenter : IManuallyRunnablePresenter
    {
        /// <summary>
        /// バックアップ設定を表示するインターフェイスを表します。
        /// </summary>
        private IBackupRegisterView view;

        /// <summary>
        /// 編集前のバックアップ設定を表すモデルです。
        /// </summary>
        private BackupSettingViewModel originalViewModel;

        /// <summary>
        /// 編集中のバックアップ設定を表すモデルです。
        /// </summary>
        private BackupSettingViewModel editViewModel;

        /// <summary>
        /// バックアップ設定を表すモデルです。
        /// </summary>
        private BackupRegisterViewModel viewModel;

        /// <summary>
        /// 監視対象のモデルが更新された際に発生するイベントです。
        /// </summary>
        private PropertyChangedEventHandler editViewModelPropertyChanged;

        /// <summary>
        /// 処理に関するキャンセル通知を表します。
        /// </summary>
        private CancellationTokenSource cts;

        /// <summary>
        /// クローズを許容するかどうかを表します。
        /// true を設定すると、バックアップ設定の編集中のクローズ時の確認ダイアログを表示しません。
        /// </summary>
        private bool allowDiscard;

        /// <summary>
        /// 新しいPresenterを生成します。
        /// </summary>
        /// <param name="view">バックアップ設定を表示するインターフェイスを表します。</param>
        public BackupRegisterPresenter(IBackupRegisterView view)
            : this(view, null)
        {
        }

        /// <summary>
        /// 新しいPresenterを生成します。
        /// </summary>
        /// <param name="view">バックアップ設定を表示するインターフェイスを表します。</param>
        /// <param name="originalViewModel">編集前のバックアップ設定を表すモデルです。</param>
        public BackupRegisterPresenter(IBackupRegisterView view, BackupSettingViewModel originalViewModel)
        {
            this.view = view;
            this.originalViewModel = originalViewModel;
            // Edits always go to a copy, so the original stays unchanged until Register calls
            // Update; with no original, a blank SystemSetting gives a new entry to fill in.
            this.editViewModel = originalViewModel == null ?
                new BackupSettingViewModel(new SystemSetting()) :
                new BackupSettingViewModel(originalViewModel);
            this.viewModel = new BackupRegisterViewModel(editViewModel);
            // Created up front so CancelProcess works before any connection has been started.
            this.cts = new CancellationTokenSource();
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~BackupRegisterPresenter()
        {
            // Removes the handler attached in Initialize; if Initialize never ran, the field is
            // null and the removal does nothing.
            editViewModel.PropertyChanged -= editViewModelPropertyChanged;
        }

        /// <summary>
        /// ケーブルテレビ局設定の初期処理を行います。
        /// </summary>
        public void Initialize()
        {
            EquipmentValueListCreator creator = new EquipmentValueListCreator();

            // Built here so the handler shares this creator. A SystemCategory change swaps the
            // model-name list, and any other property change re-evaluates the item enabling.
            this.editViewModelPropertyChanged = (s, e) =>
            {
                switch (e.PropertyName)
                {
                    case "SystemCategory":

                        // 操作対象プロパティが子局種別の場合
                        // 子局種別に対応した機器型名を取得し、値リストに適応する
                        this.ChangeModelList(creator);
                        break;
                    default:
                        this.ChangeItemAppearance();
                        break;

                }
            };

            // ケーブルテレビ局設定にイベントを登録
            editViewModel.PropertyChanged += editViewModelPropertyChanged;

            // バックアップ設定を更新
            view.ShowViewModel(viewModel);

            // 値リストの設定
            view.SetSystemTypeList(creator.CreateSystemTypeList());
            // The first model-name list matches the category already set on the edited copy; later
            // category changes go through ChangeModelList.
            view.SetModelNameList(creator.CreateModelTypeList(editViewModel.SystemCategory));

            // 子局IPアドレス、バックアップファイル登録フォルダ、集中管理局接続フォルダの活性化設定を行う
            this.ChangeItemAppearance();
        }

        /// <summary>
        /// 編集した設定を登録を行います。
        /// </summary>
        public void Register()
        {
            Confirmation<bool> confirm;

            // 編集前の設定が存在するかどうか
            if (originalViewModel != null)
            {
                // 編集前の設定が存在する場合は、登録方法を確認
                confirm = view.ConfirmUpdate(false);
            }
            else
            {
                // 編集前の設定が存在しない場合は、上書きで確定
                confirm = new Confirmation<bool>() { Confirmed = true };
            }

            // Confirmed true saves. Confirmed false with Content true returns and leaves the
            // screen open. Confirmed false with Content false sets allowDiscard and closes without
            // saving, which skips the discard prompt in CloseRegistration.
            if (!confirm.Confirmed)
            {
                // 「キャンセル」の場合
                if (confirm.Content)
                {
                    return;
                }
                allowDiscard = true;
            }
            else
            {
                // 連続実行時は終了する
                if (!this.TryRunning(view, MessageID.M006, true))
                {
                    return;
                }

                // TryRunning was given true for ignoreProhibitedTime, so saving is refused only
                // during an automatic run on this system.
                editViewModel.Register();

                // 編集した設定で上書き
                if (originalViewModel != null)
                {
                    // Runs only when an existing setting was edited; a new setting has no original
                    // to update.
                    originalViewModel.Update();
                }

                this.ResetRunningState();
            }
            // Reached on both the save path and the discard path, but not when the user cancels.
            view.EndRegister();
        }

        /// <summary>
        /// バックアップ設定で接続を開始します。
        /// </summary>
        public void ConfirmConnect()
        {
            // 連続実行時は終了する
            if (!this.TryRunning(view, MessageID.M005))
            {
                return;
            }
            // Unlike Register, this check also refuses the request inside the prohibited time
            // window. The state it sets is released by whichever Connect continuation runs.
            view.StartConnect();
        }

        /// <summary>
        /// バックアップ設定で接続します。
        /// </summary>
        /// <param name="progress">進捗状態を通知する操作を提供します。</param>
        public void Connect(Progress.IProgress<ProgressInfo> progress)
        {
            // Gives each connection a fresh token, so a Cancel from an earlier attempt cannot
            // cancel this one.
            this.ResetCancellationToken();

            // A temporary setting built from the unsaved edits, with spaces removed from the
            // address text, and not added to DomainContext here. CompleteConnecting reads the
            // fetched ScheduleTime and ScheduleDay back from this same instance.
            var systemSetting = new SystemSetting()
            {
                Name = editViewModel.SystemName,
                SystemType = editViewModel.SystemModel.SystemType,
                ServerType = editViewModel.SystemModel.ServerType,
                Address = editViewModel.IpAddress.Replace(" ", ""),
                BackupDirectory = editViewModel.BackupDirectory
            };

            // タスクを起動
            Task task = System.Threading.Tasks.Task.Factory.StartNew(() => this.FetchSchedule(progress, systemSetting), cts.Token);

            // 完了時処理を登録
            task.ContinueWith(
                parent => this.CompleteConnecting(systemSetting),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext());

            // キャンセル時処理を登録
            task.ContinueWith(
                parent =>
                {
                    // Like the other continuations, this one uses CancellationToken.None and the
                    // calling thread's SynchronizationContext, so Connect must run on the UI
                    // thread. It frees the state and resets the view without reporting an error.
                    this.ResetRunningState();
                    view.CancelProcess();
                },
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnCanceled,
                TaskScheduler.FromCurrentSynchronizationContext());

            // エラー処理を登録
            task.ContinueWith(
                parent => this.ShowConnectingError(parent.Exception),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// スケジュールを取得します。
        /// </summary>
        /// <param name="progress">進捗状態を通知する操作を提供します。</param>
        /// <param name="systemSetting">システム設定情報。</param>
        private void FetchSchedule(Progress.IProgress<ProgressInfo> progress, SystemSetting systemSetting)
        {
            // 接続を開始する
            var adapter = new ControllerAdapter();
            // Runs on the worker thread; cts.Token lets CancelProcess stop the fetch.
            adapter.FetchSchedule(systemSetting, progress, cts.Token);
        }

        /// <summary>
        /// 接続の終了時の処理を行います。
        /// </summary>
        /// <param name="systemSetting">システム設定情報。</param>
        private void CompleteConnecting(SystemSetting systemSetting)
        {
            this.ResetRunningState();
            // Only a completed fetch reaches this line. The schedule is written to the edited copy
            // and is not saved until Register.
            editViewModel.SetSchedule(systemSetting.ScheduleTime, systemSetting.ScheduleDay);
            view.EndConnect();
        }

        /// <summary>
        /// 接続をキャンセルします。
        /// </summary>
        public void CancelProcess()
        {
            // Only signals the token; which continuation then runs depends on whether the task had
            // started and on how the adapter reacts.
            cts.Cancel();
        }

        /// <summary>
        /// 接続時のエラー通知処理を行います。
        /// </summary>
        /// <param name="ex">エラー情報。</param>
        private void ShowConnectingError(AggregateException ex)
        {
            // Releases the state before showing the error, then resets the view as for a
            // cancellation.
            this.ResetRunningState();
            view.ShowConnectingError(ex);
            view.CancelProcess();
        }

        /// <summary>
        /// 設定登録画面を終了します。
        /// </summary>
        /// <returns>終了する場合は true を返します。終了しない場合は、false を返します。</returns>
        public bool CloseRegistration()
        {
            // Short-circuits in order. It closes without asking after a discard chosen in
            // Register, or when there are no unsaved edits; only otherwise does the view ask, and
            // its answer is returned.
            return allowDiscard || editViewModel.Dirty == false || view.ConfirmDiscard();
        }

        /// <summary>
        /// 機器型名の値リストの変更を行います。
        /// </summary>
        /// <param name="creator">値リストを生成する機能を提供します。</param>
        private void ChangeModelList(EquipmentValueListCreator creator)
        {
            // 新しい値リストを取得して変更を反映
            var newList = creator.CreateModelTypeList(editViewModel.SystemCategory);
            view.SetModelNameList(newList);

            // 値リストの最初の機器型にする
            var newItem = newList.Items.FirstOrDefault();
            // FirstOrDefault returns null for an empty list, and then the current model is kept;
            // otherwise the first entry's DataValue must be a ModelKey, or the cast throws.
            editViewModel.SystemModel = newItem != null ? (ModelKey)newItem.DataValue : editViewModel.SystemModel;
        }

        /// <summary>
        /// 表示条件を満たしていた場合に、項目の表示を変更します。
        /// </summary>
        private void ChangeItemAppearance()
        {
            // 表示条件を満たしているかどうか
            BackupRegisterItemViewModel appearance =
                new BackupRegisterItemViewModel(originalViewModel, editViewModel);

            // 表示条件を満たしていた場合は、項目の表示を変更
            view.SetItemAppearance(appearance);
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
            return editViewModel.Guid;
        }
    }
}
