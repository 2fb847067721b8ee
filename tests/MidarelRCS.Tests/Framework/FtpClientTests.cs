using System.IO;
using System.Linq;
using VALRIVIA.Framework.Net;
using VALRIVIA.Framework.Net.Ftp;
using Xunit;

namespace MidarelRCS.Tests.Framework
{
    [Collection("Controller")]
    public class FtpClientTests
    {
        [Fact]
        public void LogsInListsAndDownloadsAFile()
        {
            using (var controller = new ControllerStandIn())
            {
                // Puts the file into the server's KIOKU folder, where the client lists and fetches
                // it.
                controller.Write("KIOKU/M_202611.RPT", "2026/11/01,100\r\n");
                var client = new FtpClient { Server = "127.0.0.1", Username = ControllerStandIn.User, Password = ControllerStandIn.Password, Passive = true };
                var local = Path.Combine(controller.Folder, "downloaded.RPT");

                // Lists KIOKU/ with an empty first argument. The entries carry the bare file name,
                // not the folder path.
                var listing = client.List(string.Empty, "KIOKU/", true);
                client.Get("KIOKU/M_202611.RPT", local);
                client.Close();

                Assert.Equal(new[] { "M_202611.RPT" }, listing.Cast<ListEntry>().Select(e => e.Name).ToArray());
                Assert.Equal(EntryType.File, listing[0].Type);
                Assert.Equal("2026/11/01,100\r\n", File.ReadAllText(local));
            }
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithTheServersReply()
        {
            using (new ControllerStandIn())
            {
                var client = new FtpClient { Server = "127.0.0.1", Username = ControllerStandIn.User, Password = "wrong", Passive = true };

                // The login failure shows up on the first command as a ProtocolException whose
                // message starts with the server's 530 reply.
                var error = Assert.Throws<ProtocolException>(() => client.GetDirectory());

                Assert.StartsWith("530", error.Message);
            }
        }

        [Fact]
        public void AFailedDownloadStartedInTheBackgroundIsReportedThroughItsEvent()
        {
            using (var controller = new ControllerStandIn())
            {
                var client = new FtpClient { Server = "127.0.0.1", Username = ControllerStandIn.User, Password = ControllerStandIn.Password, Passive = true };
                var ended = new System.Threading.ManualResetEvent(false);
                FileEventArgs result = null;
                client.EndGet += (sender, e) => { result = e; ended.Set(); };

                // BeginGet returns without throwing, even for a missing file, and "state" is
                // handed back in the event arguments.
                client.BeginGet("KIOKU/MISSING.RPT", Path.Combine(controller.Folder, "missing.RPT"), "state");

                // EndGet fires apart from the test's own flow, so the test blocks on the
                // ManualResetEvent for up to 30 seconds.
                Assert.True(ended.WaitOne(30000));
                // The failed download is reported through Exception on the event arguments.
                Assert.NotNull(result.Exception);
                Assert.Equal("state", result.State);
                client.Close();
            }
        }
    }
}
