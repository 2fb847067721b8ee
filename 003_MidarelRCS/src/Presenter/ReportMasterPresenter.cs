/*
 * Connects the parent report screen to its view model. Initialize subscribes to the report
 * collection so that each child report added afterwards is shown by the view, and then shows the
 * view model.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using Midarel.RCS.Extensions;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    /// <summary> 帳票の画面描画と印刷に関連の、プレゼンターを表します。 </summary>
    public class ReportMasterPresenter
    {
        #region フィールド

        /// <summary> 帳票の親もしくは、疑似子フォームの画面描画、印刷に関連の情報を取得します。 </summary>
        private ReportParentViewModel viewModel;

        private IReportMasterView view;

        #endregion

        /// <summary> <see cref="ReportMasterPresenter"/> クラスの新しいインスタンスを初期化します。 </summary>
        public ReportMasterPresenter(IReportMasterView view, ReportParentViewModel viewModel)
        {
            this.view = view;
            this.viewModel = viewModel;
        }

        /// <summary> ビューとビューモデルの初期設定を行います。 </summary>
        public void Initialize()
        {
            // The handler is attached before ShowViewModel, so reports added from then on are
            // shown; reports already in the collection are not replayed.
            this.viewModel.ReportCollectionChanged += (s, e) =>
            {
                // Only Add is handled; remove, replace and reset actions are ignored.
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    // OfType skips any added item that is not a ReportChildViewModel.
                    e.NewItems.OfType<ReportChildViewModel>().Iterate(vm => this.view.ShowReport(vm));
                }
            };
            this.view.ShowViewModel(viewModel);
        }
    }
}
