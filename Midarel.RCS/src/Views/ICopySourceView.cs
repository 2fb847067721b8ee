namespace Midarel.RCS.Views
{
    using ViewModels;

    /// <summary>
    /// コピー用ソース画面インターフェイス
    /// </summary>
    public interface ICopySourceView:IManuallyRunnableView
    {
        /// <summary>
        /// ViewModelとデータソースをバインドします。
        /// </summary>
        void BindingDataSource(CopySourceViewModel dataSource);
        
        /// <summary>
        /// バックアップ保存先を更新するメッセージをオペレータに問い合わせます。
        /// </summary>
        /// <param name="sourcePath">コピー元パス</param>
        /// <param name="targetSystemName">コピー先システム名</param>
        bool ConfirmCopySource(string sourcePath, string targetSystemName);

        /// <summary>
        /// コピー用のソース取得の開始を表示します。
        /// </summary>
        void StartCopySource();

        /// <summary>
        /// コピー用のソース取得の完了を表示します。
        /// </summary>
        void EndCopySource();

        /// <summary>
        /// コピー用のソース取得の失敗を表示します。
        /// </summary>
        void ShowCopyError(System.AggregateException ex);

        /// <summary>
        /// コピー中断を表示します。
        /// </summary>
        void CancelProcess();
    }
}
