using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Views
{
    /// <summary>
    /// 帳票母画面インターフェイス
    /// </summary>
    public interface IReportMasterView
    {
        /// <summary>
        /// ViewModelの表示データ側を更新します。
        /// </summary>
        void ShowViewModel(ReportParentViewModel dataSource);

        /// <summary>
        /// 帳票を表示します。
        /// </summary>
        void ShowReport(ReportChildViewModel reportChild);
    }
}
