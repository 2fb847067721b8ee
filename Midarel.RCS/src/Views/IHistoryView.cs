namespace Midarel.RCS.Views
{
    using Midarel.RCS.ViewModels;

    /// <summary>
    /// 通信履歴画面インターフェイス
    /// </summary>
    public interface IHistoryView
    {
        #region メソッド

        /// <summary>
        /// ViewModelの表示データ側を更新します。
        /// </summary>
        /// <param name="dataSource">ViewModel。</param>
        void ShowViewModel(HistoryViewModel dataSource);

        /// <summary>
        /// ユーザの削除許可を確認します。
        /// </summary>
        bool IsAllowedDeletion(MessageID confirmationMessageID);

        #endregion

    }
}
