/*
 * Presents the operation history dialog, whose view model is either the default one or one bound
 * to a given log directory, and deletes history entries only after the view confirms.
 */
namespace Midarel.RCS.Presenter
{
    using Midarel.RCS.Models.Connects;
    using Midarel.RCS.ViewModels;
    using Midarel.RCS.Views;

    /// <summary>
    /// 操作履歴ダイアログのプレゼンタクラスです。
    /// </summary>
    public class HistoryPresenter
    {
        /// <summary> 操作履歴ダイアログを取得または設定します。 </summary>
        private IHistoryView view;
        private HistoryViewModel viewModel;

        public HistoryPresenter(IHistoryView view)
        {
            this.view = view;
            this.viewModel = new HistoryViewModel();
        }

        public HistoryPresenter(IHistoryView view, string logDirectory)
        {
            this.view = view;
            this.viewModel = new HistoryViewModel(logDirectory);
        }

        /// <summary>
        /// Windowを初期化します
        /// </summary>
        public void Initialize()
        {
            this.view.ShowViewModel(this.viewModel);
            return;
        }

        public void ExecuteDelete()
        {
            // Deleting the selected entries needs confirmation with message M301; a false answer
            // returns with nothing deleted.
            if (this.view.IsAllowedDeletion(MessageID.M301) == false)
            {
                return;
            }

            this.viewModel.DeleteSelectedItems();
            return;
        }

        public void ExecuteDeleteAll()
        {
            // Deleting all entries uses message M321 for its confirmation instead.
            if (this.view.IsAllowedDeletion(MessageID.M321) == false)
            {
                return;
            }

            this.viewModel.DeleteAllItems();
            return;
        }
    }
}
