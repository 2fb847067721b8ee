/*
 * Checks the operation log and message lookups. Logger.Add writes an entry that
 * OperationLogSerializer reads back, HistoryMessage gives the entry's text, and ProgressMessage
 * maps progress keys to texts. TestMessageID ties numeric ids to keys through attributes, and each
 * test installs its own text source. Each log test first empties the log in the local users' data
 * path by writing an empty sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS;
using Midarel.RCS.Attributes;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;
using Xunit;

namespace MidarelRCS.Tests.Core
{
    [Collection("Core")]
    public class OperationLogTests
    {
        public OperationLogTests()
        {
            // Touching Root creates the settings folder, clearing it once per run, before any log
            // is written.
            CoreTestEnvironment.Root.ToString();
        }

        /// <summary>
        /// Each member's attributes name its history and progress keys; the number is what the text
        /// callbacks receive.
        /// </summary>
        public enum TestMessageID
        {
            [HistoryMessage("manual_download_failure")]
            [ProgressMessage("download_error")]
            M101 = 101,

            /// <summary>
            /// M102 carries no key attribute.
            /// </summary>
            M102 = 102,
        }

        [Fact]
        public void EntryIsAddedReadWithItsMessageTextAndDeleted()
        {
            var logDirectory = ApplicationUtility.GetLocalUsersDataPath();
            var texts = new Dictionary<int, string> { { 101, "Download of {0} failed: {1}" }, { 102, "unused" } };
            HistoryMessage.SetCurrentMessage<TestMessageID>(id => texts[id]);
            var serializer = new OperationLogSerializer(logDirectory);
            // Writing an empty sequence leaves the log empty before the test adds to it.
            serializer.Write(Enumerable.Empty<OperationLog>());

            Logger.Add(EventType.ManualDownloadFailure, "Tower A", "timeout");

            var log = serializer.Read().Single();
            Assert.Equal(EventType.ManualDownloadFailure, log.Type);
            Assert.True(log.Type.IsError());
            // The type's message key leads to the text for id 101, and the two keywords fill its
            // {0} and {1}.
            var text = string.Format(HistoryMessage.GetMessageOrDefault(log.Type.GetMessageKey()), log.Keywords.OfType<object>().ToArray());
            Assert.Equal("Download of Tower A failed: timeout", text);

            // Writing back every entry except this one deletes it.
            serializer.Write(serializer.Read().Where(l => l.Created != log.Created));
            Assert.Empty(serializer.Read());
        }

        [Fact]
        public void TooFewKeywordsAreRejectedAndNothingIsLogged()
        {
            var serializer = new OperationLogSerializer(ApplicationUtility.GetLocalUsersDataPath());
            serializer.Write(Enumerable.Empty<OperationLog>());

            // A single keyword for this event type throws FormatException, and nothing is written
            // to the log.
            Assert.Throws<System.FormatException>(() => Logger.Add(EventType.DailyReportCreationFailure, "only one"));
            Assert.Empty(serializer.Read());
        }

        [Fact]
        public void ProgressMessagesComeFromTheProgressKeys()
        {
            // Only id 101 carries a progress key, download_error.
            ProgressMessage.SetCurrentMessage<TestMessageID>(id => id == 101 ? "Download error" : "other");

            Assert.True(ProgressMessage.ContainsKey("download_error"));
            Assert.Equal("Download error", ProgressMessage.GetMessage("download_error"));
            // manual_download_failure is a history key, not a progress key, so the default is
            // returned.
            Assert.Equal("fallback", ProgressMessage.GetMessageOrDefault("manual_download_failure", "fallback"));
        }
    }
}
