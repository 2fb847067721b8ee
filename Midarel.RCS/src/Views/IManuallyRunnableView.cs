namespace Midarel.RCS.Views
{
    /// <summary>
    /// 手動実行可能な画面をラップしたインターフェイス
    /// </summary>
    public interface IManuallyRunnableView
    {
        /// <summary>
        /// 手動実行禁止時間帯警告表示要求
        /// </summary>
        void ShowProhibitedTimeWarning();

        /// <summary>
        /// 手動実行操作警告表示要求
        /// </summary>
        void ShowOperationWarning(MessageID messageID);
    }
}
