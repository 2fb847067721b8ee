using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Views
{
    /// <summary>
    /// メータ読取選択画面のインターフェイスです。
    /// </summary>
    public interface IMeterReadingSelectionView
    {
        /// <summary>
        /// データソースを表示させます。
        /// </summary>
        void ShowViewModel(MeterReadingViewModel dataSource);
    }
}
