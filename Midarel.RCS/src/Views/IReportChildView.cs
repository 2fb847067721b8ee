using System.Drawing.Printing;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Views
{
    /// <summary>
    /// 帳票画面インターフェイス
    /// </summary>
    public interface IReportChildView
    {
        #region メソッド

        /// <summary>
        /// ViewModelの表示データ側を更新します。
        /// </summary>
        /// <param name="dataSource">ViewModel。</param>
        void ShowViewModel(ReportChildViewModel dataSource);

        /// <summary>
        /// 印刷確認のウィンドウを表示し、設定された印刷設定を取得します。
        /// </summary>
        bool ConfirmPrint(PrintDocument document);

        /// <summary>
        /// 印刷プレビューを表示し、印刷を確認し、印刷ビューを返します
        /// </summary>
        bool ShowPreview(PrintDocument document);
        #endregion
    }
}
