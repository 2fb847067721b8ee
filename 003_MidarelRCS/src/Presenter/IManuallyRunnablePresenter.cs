namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// 手動で実行可能な処理を制御します。
    /// </summary>
    public interface IManuallyRunnablePresenter
    {
        /// <summary>
        /// 選択行のIDを返却します。  
        /// </summary>
        /// <returns></returns>
        string GetSelectedSystemGuid();
       
    }
}
