
namespace Midarel.RCS.Views
{
    using Presenter;
    using ViewModels;

    /// <summary>
    /// バックアップ母リスト画面インターフェイス
    /// </summary>
    public interface IBackupListView : ISettingListView, IManuallyRunnableView
    {
        /// <summary>
        /// ViewModelの表示データ側を更新します。
        /// </summary>
        /// <param name="viewModel">ViewModel。</param>
        void ShowViewModel(BackupListViewModel viewModel);

        /// <summary>
        /// 登録ビューを表示させ、OKを押したら、登録を確定させます。
        /// </summary>
        bool ShowCreateDialog();

        /// <summary>
        /// 編集ビューを表示させます。
        /// </summary>
        bool ShowEditDialog(BackupSettingViewModel setting);

        /// <summary>
        /// ユーザの削除許可を確認します。
        /// </summary>
        bool IsAllowedDeletion();

        /// <summary>
        /// ドロップダウンリストを設定します。
        /// </summary>
        void SetValueList(ValueListViewModel systemTypeViewModel, ValueListViewModel modelTypeViewModel);

        /// <summary>
        /// 選択項目を未選択に設定
        /// </summary>
        void ResetSelectedStatus();

        /// <summary>
        /// 登録完了
        /// </summary>
        void EndRegister(bool isChanged);

        /// <summary>
        /// 手動バックアップ実行確認
        /// </summary>
        bool ConfirmBackup();

        /// <summary>
        /// 手動バックアップ実行開始
        /// </summary>
        void StartBackup();

        /// <summary>
        /// 手動バックアップ取得完了
        /// </summary>
        void EndBackup();
        /// <summary>
        /// 手動バックアップ取得失敗メッセージ表示
        /// </summary>
        void ShowBackupError(System.AggregateException ex);

        /// <summary>
        /// 手動バックアップ取得中断
        /// </summary>
        void CancelProcess();
    }
}
