using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Views
{
    /// <summary>
    /// デバック画面インターフェイス
    /// </summary>
    public interface IDebugView
    {
        #region メソッド

        /// <summary>
        /// ViewModelの表示データ側を更新します。
        /// </summary>
        /// <param name="dataSource">ViewModel。</param>
        void ShowViewModel(DebugViewModel dataSource);

        #endregion
    }
}
