namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// 手動実行可能なPresenterのインターフェイス
    /// </summary>
    public interface IManuallyRunnablePresenter
    {
        /// <summary>
        /// 選択SystemのGuidを取得する
        /// </summary>
        string GetSelectedSystemGuid();
    }
}
