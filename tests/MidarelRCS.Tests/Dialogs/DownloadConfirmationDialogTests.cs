/*
 * Checks the result of DownloadConfirmationDialog.Confirm. Confirmed follows OK or Cancel. Content
 * is true only when "download all" is chosen, new downloads are allowed, and OK is pressed.
 */
using System.Windows.Forms;
using Midarel.RCS;
using Xunit;
using static MidarelRCS.Tests.Dialogs.DialogDriver;

namespace MidarelRCS.Tests.Dialogs
{
    public class DownloadConfirmationDialogTests
    {
        [Fact]
        public void ChoosingToFetchEverythingAgainIsANewDownloadOnlyWhereAllowed()
        {
            var all = Confirm(true, f => { Find<RadioButton>(f, "DownloadAllRadioButton").Checked = true; Click(f, "OKActionButton"); });
            Assert.True(all.Confirmed);
            Assert.True(all.Content);

            var newOnly = Confirm(true, f => Click(f, "OKActionButton"));
            Assert.True(newOnly.Confirmed);
            Assert.False(newOnly.Content);

            // With allowNewDownload false the checked "download all" choice is ignored, so Content
            // stays false.
            var notAllowed = Confirm(false, f => { Find<RadioButton>(f, "DownloadAllRadioButton").Checked = true; Click(f, "OKActionButton"); });
            Assert.True(notAllowed.Confirmed);
            Assert.False(notAllowed.Content);

            // Cancel turns Confirmed off, and Content is false though "download all" was checked.
            var cancelled = Confirm(true, f => { Find<RadioButton>(f, "DownloadAllRadioButton").Checked = true; Click(f, "CancelActionButton"); });
            Assert.False(cancelled.Confirmed);
            Assert.False(cancelled.Content);
        }

        private static Midarel.RCS.Presenter.Confirmation<bool> Confirm(bool allowNewDownload, System.Action<DownloadConfirmationDialog> step)
        {
            // On(step) infers DownloadConfirmationDialog from the step's type, so the driver acts
            // only on that dialog.
            using (var driver = new DialogDriver().On(step))
            {
                var confirmation = DownloadConfirmationDialog.Confirm(null, allowNewDownload);
                Assert.True(driver.Done);
                return confirmation;
            }
        }
    }
}
