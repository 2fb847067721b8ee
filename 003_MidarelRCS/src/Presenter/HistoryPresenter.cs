using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// 操作履歴画面のイベントを処理し、ユーザー インターフェイスと基準データの間を調整する機能を定義するクラスです。
    /// </summary>
    public class HistoryPresenter
    {
        /// <summary>
        /// 操作履歴一覧の操作を表します。
        /// </summary>
        private IHistoryView view;

        /// <summary>
        /// 操作履歴一覧モデルを表します。
        /// </summary>
        private HistoryViewModel viewModel;

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="view">操作履歴一覧の操作を表します。</param>
        public HistoryPresenter(IHistoryView view)
        {
            // This overload uses the default log folder of HistoryViewModel; the other reads logs
            // from the given folder.
            this.view = view;
            this.viewModel = new HistoryViewModel();
        }

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="view">操作履歴一覧の操作を表します。</param>
        /// <param name="logDirectory">ログ出力フォルダのパス。</param>
        public HistoryPresenter(IHistoryView view, string logDirectory)
        {
            this.view = view;
            this.viewModel = new HistoryViewModel(logDirectory);
        }

        /// <summary>
        /// 操作履歴一覧の初期処理を行います。
        /// </summary>
        public void Initialize()
        {
            // 操作履歴一覧画面を表示
            view.ShowViewModel(viewModel);
        }

        /// <summary>
        /// 項目の削除に関する処理を行います。
        /// </summary>
        public void ExecuteDelete()
        {
            // Deletion happens only after the view confirms it; history deletion takes no
            // running-state lock.
            if (view.IsAllowedDeletion())
            {
                viewModel.DeleteSelectedItems();
            }
        }
    }
}
