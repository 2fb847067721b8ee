/*
 * Binds a meter reading selection view to a view model the caller supplies; Initialize hands that
 * view model to the view, and no other state is kept.
 */
namespace Midarel.RCS.Presenter
{
    using Midarel.RCS.Models.Documents;
    using Midarel.RCS.Preferences;
    using Midarel.RCS.ViewModels;
    using Midarel.RCS.Views;

    public class MeterReadingSelectionPresenter
    {
        private readonly IMeterReadingSelectionView view;
        private readonly MeterReadingViewModel viewModel;


        public MeterReadingSelectionPresenter(IMeterReadingSelectionView view,
            MeterReadingViewModel viewModel)
        {
            this.view = view;
            this.viewModel = viewModel;
        }


        public void Initialize()
            => view.ShowViewModel(viewModel);
    }
}
