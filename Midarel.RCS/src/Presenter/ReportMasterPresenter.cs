/*
 * Opens a child report view each time a report view model is added to the parent's report
 * collection.
 */
using System.Collections.Specialized;
using System.Linq;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Extensions;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
	public class ReportMasterPresenter
	{
        readonly IReportMasterView view;
        readonly ReportParentViewModel viewModel;

        public ReportMasterPresenter(IReportMasterView view, ReportParentViewModel viewModel)
        {
            this.view = view;
            this.viewModel = viewModel;
        }

        public void Initialize()
        {
            // 親画面に レポート == 子画面 が存在ハンドラ
            viewModel.ReportCollectionChanged += (s, e) =>
            {
                // Only Add notifications count, and OfType skips items that are not
                // ReportChildViewModel. Calling Initialize twice adds a second handler and shows
                // each new report twice.
                if (e.Action != NotifyCollectionChangedAction.Add)
                    return;

                e.NewItems.OfType<ReportChildViewModel>().Iterate(vm =>
                {
                    view.ShowReport(vm);
                });
            };

            // View に ViewModel をセットする
            view.ShowViewModel(viewModel);
        }
	}
}
