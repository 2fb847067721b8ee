/*
 * Shows a single-sheet report and handles printing and print preview. The printer settings from
 * the last confirmed print or preview are kept in a static field, so every instance reuses them
 * for its next document.
 */
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using Midarel.RCS.Views;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Presenter
{
    /// <summary> 単票形式の帳票を含むドキュメント画面、プレゼンターです。 </summary>
    public class ReportChildPresenter
    {
        #region フィールド

        /// <summary> プリンタの設定の記憶を取得または設定します。 </summary>
        private static PrinterSettings printerSettings;

        /// <summary> 単票形式の帳票の表示を取得します。 </summary>
        private IReportChildView view;

        /// <summary> 単票帳票の画面描画と印刷に関連する情報を取得します。 </summary>
        private ReportChildViewModel viewModel;

        #endregion

        /// <summary> <see cref="ReportChildPresenter"/> クラスの新しいインスタンスを初期化します。 </summary>
        /// <param name="view"> 単票形式の帳票の表示を取得します。 </param>
        /// <param name="viewModel"> 単票形式の帳票の画面描画と印刷に関連する情報を取得します。 </param>
        public ReportChildPresenter(IReportChildView view, ReportChildViewModel viewModel)
        {
            // The view model is supplied from outside and holds the PrintDocument used below.
            this.view = view;
            this.viewModel = viewModel;
        }

        /// <summary> 初期化処理を行います。 </summary>
        public void Initialize()
        {
            view.ShowViewModel(viewModel);
        }

        #region 操作

        /// <summary> 印刷処理を行います。 </summary>
        public void Print()
        {
            // The document already carries any remembered printer settings before the user sees
            // the dialog.
            PrintDocument doc = GetPrintDocument();
            if (view.ConfirmPrint(doc))
            {
                // The settings are stored only when the user confirms, before printing, so later
                // documents start from this choice.
                printerSettings = doc.PrinterSettings;
                doc.Print();
            }
        }

        /// <summary> 印刷プレビューを表示します。 </summary>
        public void Preview()
        {
            PrintDocument doc = GetPrintDocument();
            if (view.ShowPreview(doc))
            {
                // A confirmed preview also updates the shared settings, just like a print does.
                printerSettings = doc.PrinterSettings;
            }
        }

        #region ユーティリティ

        /// <summary> 印刷オブジェクトを取得します。 </summary>
        private PrintDocument GetPrintDocument()
        {
            PrintDocument document = this.viewModel.PrintDocument;
            // The value stays null until the first confirmed dialog; after that, it overrides the
            // document's own settings.
            if (printerSettings != null) document.PrinterSettings = printerSettings;
            return document;
        }

        #endregion

        #endregion
    }
}
