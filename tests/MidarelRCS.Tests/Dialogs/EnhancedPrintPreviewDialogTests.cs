using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Midarel.RCS;
using Xunit;

namespace MidarelRCS.Tests.Dialogs
{
    public class EnhancedPrintPreviewDialogTests
    {
        /// <summary>
        /// The preview's print button asks for a printer, and a cancelled choice keeps the preview open and does not count as printed.
        /// </summary>
        [Fact]
        public void PrintButtonAsksForAPrinterAndCancellingKeepsThePreviewUnprinted()
        {
            var document = new PrintDocument();
            int pages = 0;
            document.PrintPage += (s, e) => pages++;
            bool printerAsked = false, previewStillOpen = false;
            DialogResult result;
            using (var preview = new EnhancedPrintPreviewDialog { Document = document, UseAntiAlias = true })
            using (var driver = new DialogDriver()
                .On<EnhancedPrintPreviewDialog>(PressPrint)
                .On("DialogForm", f => { printerAsked = true; f.Close(); })
                .On<EnhancedPrintPreviewDialog>(f => { previewStillOpen = true; f.Close(); }))
            {
                result = preview.ShowDialog();
                Assert.True(driver.Done, driver.Leftover);
            }
            Assert.True(pages > 0);
            Assert.True(printerAsked);
            Assert.True(previewStillOpen);
            Assert.NotEqual(DialogResult.OK, result);
        }

        /// <summary>
        /// A printer chosen in the preview gets the pages: the print does not go to the preview again
        /// through the preview's print controller (Mono leaves one on the document). Mono's preview may
        /// draw its own pages again at any paint, the first one included, so only the printer's pages count.
        /// </summary>
        [Fact]
        public void PrintButtonPrintsToThePrinterAfterThePreview()
        {
            var document = new PrintDocument();
            bool printerChosen = false, printedToPrinter = false;
            document.PrintPage += (s, e) => printedToPrinter |= printerChosen && !document.PrintController.IsPreview;
            DialogResult result;
            using (var preview = new EnhancedPrintPreviewDialog { Document = document })
            using (var driver = new DialogDriver()
                .On<EnhancedPrintPreviewDialog>(PressPrint)
                .On("DialogForm", f => { printerChosen = true; ((Button)f.AcceptButton).PerformClick(); }))
            {
                result = preview.ShowDialog();
                Assert.True(driver.Done, driver.Leftover);
            }
            Assert.True(printedToPrinter);
            Assert.Equal(DialogResult.OK, result);
        }

        /// <summary>Clicks the first button of Mono's preview tool bar, the print button.</summary>
        private static void PressPrint(Form preview)
        {
            var toolBar = preview.Controls.OfType<ToolBar>().Single();
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(toolBar.Buttons[0]) });
        }
    }
}
