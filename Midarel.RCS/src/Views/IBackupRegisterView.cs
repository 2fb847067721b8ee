using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Views
{
    /// <summary>
    /// バックアップ登録画面インターフェイス
    /// </summary>
    public interface IBackupRegisterView : ISettingRegisterView, IManuallyRunnableView
    {
        #region メソッド

        /// <summary>
        /// ViewModelの表示データ側を更新します。
        /// </summary>
        /// <param name="viewModel">ViewModel。</param>
        void ShowViewModel(BackupRegisterViewModel viewModel);

        /// <summary>
        /// システムタイプドロップダウンリストを設定します。
        /// </summary>
        void SetSystemTypeList(ValueListViewModel systemTypeViewModel);

        /// <summary>
        /// 機器名称ドロップダウンリストを設定します。
        /// </summary>
        void SetModelNameList(ValueListViewModel modelNameViewModel);

        /// <summary>
        /// 表示項目を設定します。
        /// </summary>
        void SetItemAppearance(BackupRegisterItemViewModel appearance);

        /// <summary>
        /// 確認します。
        /// </summary>
        bool ConfirmDiscard();

        /// <summary>
        /// 登録完了
        /// </summary>
        void EndRegister();

        /// <summary>
        /// 接続チェック開始
        /// </summary>
        void StartConnect();

        /// <summary>
        /// 接続チェック完了
        /// </summary>
        void EndConnect();

        /// <summary>
        /// 接続チェック中断
        /// </summary>
        void CancelProcess();

        /// <summary>
        /// 接続エラーメッセージ表示
        /// </summary>
        void ShowConnectingError(System.AggregateException ex);

        #endregion
    }
}
