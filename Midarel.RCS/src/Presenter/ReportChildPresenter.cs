/*
 * Prints or previews a child report's PrintDocument. Printer settings the user confirms are
 * remembered and applied to the next document fetched.
 */
using System.Drawing.Printing;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    public class ReportChildPresenter
    {
        /// <summary>
        /// Static, so settings confirmed in any child report carry over to every
        /// ReportChildPresenter; it is null until the first confirmed print or preview.
        /// </summary>
        static PrinterSettings printerSettings; // 印刷方法
        readonly IReportChildView view;
        readonly ReportChildViewModel viewModel;

        public ReportChildPresenter(IReportChildView view, ReportChildViewModel viewModel)
        {
            this.view = view;
            this.viewModel = viewModel;
        }

        public void Initialize()
        {
            // View に ViewModel をセットする
            view.ShowViewModel(viewModel);
        }

        public void Print()
        {
            var printDocument = GetPrintDocument();

            if (view.ConfirmPrint(printDocument))
            {
                printerSettings = printDocument.PrinterSettings;
                printDocument.Print();
            }
        }

        public void Preview()
        {
            var printDocument = GetPrintDocument();

            if (view.ShowPreview(printDocument))
            {
                // A preview updates the remembered settings only when ShowPreview returns true.
                printerSettings = printDocument.PrinterSettings;
            }
        }

        PrintDocument GetPrintDocument()
        {
            var doc = viewModel.PrintDocument;

            // The document's own settings stay in use until some print or preview has been
            // confirmed.
            if (printerSettings != null)
                doc.PrinterSettings = printerSettings;

            return doc;
        }
    }
}
