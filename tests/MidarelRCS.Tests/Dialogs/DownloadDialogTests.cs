using System;
using System.Windows.Forms;
using Midarel.RCS;
using Xunit;

namespace MidarelRCS.Tests.Dialogs
{
    public class DownloadDialogTests
    {
        /// <summary>
        /// The callers end the progress dialog with Hide once their work is done (BackupListWindow,
        /// SystemRegisterDialog, ...): the window that opened it must take input again.
        /// </summary>
        [Fact]
        public void HidingTheProgressDialogGivesItsOwnerBackItsInput()
        {
            using (var owner = new Form { ShowInTaskbar = false })
            {
                owner.Show();
                DownloadDialog dialog = null;
                dialog = new DownloadDialog(progress => dialog.BeginInvoke(new Action(() => dialog.Hide())), () => { });
                var result = dialog.ShowDialog(owner);

                Assert.Equal(DialogResult.Cancel, result);
                Assert.True(owner.Enabled);
                owner.Close();
            }
        }
    }
}
