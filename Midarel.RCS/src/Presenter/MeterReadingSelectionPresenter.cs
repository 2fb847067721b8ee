/*
 * Hands a view model supplied by the caller to its view. Initialize only shows it, and both
 * references are kept unchanged for the presenter's lifetime.
 */
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    public class MeterReadingSelectionPresenter
    {

        private readonly IMeterReadingSelectionView view;
        private readonly MeterReadingViewModel viewModel;

        public MeterReadingSelectionPresenter(IMeterReadingSelectionView view, MeterReadingViewModel viewModel)
        {
            this.view = view;
            this.viewModel = viewModel;
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        public void Initialize()
        {
            this.view.ShowViewModel(this.viewModel);
        }

    }
}
