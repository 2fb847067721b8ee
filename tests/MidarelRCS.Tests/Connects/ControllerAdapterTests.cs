/*
 * Runs each ControllerAdapter job against a fresh ControllerJob: fetching the schedule,
 * downloading, backing up, copying from a drive, creating reports and moving the billing schedule.
 * Each test seeds or alters the job's data folder or controller folder, calls one adapter method,
 * and then inspects files, the system setting or the thrown CommandInvokeException. The report
 * tests reuse the divide engine's data set as one day of reports. Being in the xUnit collection
 * "Controller" keeps these tests from running in parallel with other tests of that collection.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;
using Midarel;
using Midarel.RCS;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Preferences;
using Midarel.RCS.Progress;
using Xunit;

namespace MidarelRCS.Tests.Connects
{
    /// <summary>The controller jobs, each run through ControllerAdapter against the FTP stand-in.</summary>
    [Collection("Controller")]
    public class ControllerAdapterTests
    {
        /// <summary>
        /// Shared by every test that ignores progress; the cancellation test passes its own
        /// reporter instead.
        /// </summary>
        private static readonly DummyProgress Progress = new DummyProgress();

        /// <summary>
        /// An operating condition with no chosen month or day. The flag tells a normal download,
        /// which keeps files already in the data folder, from a new one, which fetches them all
        /// again.
        /// </summary>
        private static OperatingCondition NoSelection(bool isNewDownload)
        {
            return new OperatingCondition(Enumerable.Empty<IOutputCondition>(), isNewDownload);
        }

        [Fact]
        public void FetchScheduleWritesTheControllersScheduleCalendarAndGroupNamesIntoTheSetting()
        {
            using (var job = new ControllerJob())
            {
                // Stores the controller's schedule time and day, calendar and group names on
                // job.System; the expected values are what this job's controller folder holds.
                new ControllerAdapter().FetchSchedule(job.System, Progress, CancellationToken.None);

                Assert.Equal("10:30", job.System.ScheduleTime);
                Assert.Equal(20, job.System.ScheduleDay);
                Assert.Equal(DayOfWeek.Monday, job.System.Calendar.TopWeekday);
                Assert.Equal(DateFormatType.YearMonthDaySlash, job.System.Calendar.DateFormat);
                Assert.Equal(new[] { "Storey", "Lessee", "Zone" }, new[] { job.System.Group.FloorName, job.System.Group.TenantName, job.System.Group.AreaName });
            }
        }

        [Fact]
        public void DownloadFetchesTheFilesNotYetInTheDataFolderRenamesTheDailyOnesAndCopiesThemIn()
        {
            using (var job = new ControllerJob())
            {
                // A local copy with other content: the download must skip this month file because
                // it is present, while its WHM sibling still arrives.
                File.WriteAllText(job.Data("KIOKU/M_202401.RPT"), "kept");

                new ControllerAdapter().DownloadFile(job.System, NoSelection(false), Progress, CancellationToken.None);

                Assert.Equal("kept", File.ReadAllText(job.Data("KIOKU/M_202401.RPT")));
                Assert.True(File.Exists(job.Data("KIOKU/M_202401.WHM")));
                // The controller holds daily files as .RP_ (see the backup test); a download
                // brings them in under the .RPT and .WHM names.
                Assert.True(File.Exists(job.Data("KIOKU/DAILY/20240105.RPT")));
                Assert.True(File.Exists(job.Data("KIOKU/DAILY/20240105.WHM")));
                Assert.True(File.Exists(job.Data("DEF/REPORT.DEF")));
                // The billing schedule is not part of a data download; it has its own fetch,
                // covered by the billing test.
                Assert.False(File.Exists(job.Data("SCHEDULE/MasterSchedule.xml")));
            }
        }

        [Fact]
        public void ADailyFileWhoseNameIsNoDateIsPassedOverAndTheOthersStillCome()
        {
            using (var job = new ControllerJob())
            {
                // Month 13 makes this name no valid date; the download passes over it without
                // failing, so the valid daily file still arrives.
                job.Controller.Write("KIOKU/DAILY/20241305.RP_", "2024/13/05\r\n");

                new ControllerAdapter().DownloadFile(job.System, NoSelection(false), Progress, CancellationToken.None);

                Assert.True(File.Exists(job.Data("KIOKU/DAILY/20240105.RPT")));
            }
        }

        [Fact]
        public void DownloadingAChosenMonthFetchesOnlyThatMonthAndItsDays()
        {
            using (var job = new ControllerJob())
            {
                // An extra month on the controller that a January-only condition must leave
                // behind.
                job.Controller.Write("KIOKU/M_202312.RPT", "2023/12/01\r\n2023/12/31\r\n1\r\n31\r\n");
                // The chosen month is taken from the January report's path in the data folder.
                var month = OutputConditionFactory.CreateMonthlyCondition(job.Data("KIOKU/M_202401.RPT"));

                new ControllerAdapter().DownloadFile(job.System, new OperatingCondition(new[] { month }, false), Progress, CancellationToken.None);

                Assert.True(File.Exists(job.Data("KIOKU/M_202401.RPT")));
                Assert.False(File.Exists(job.Data("KIOKU/M_202312.RPT")));
                // The days of the chosen month come down with it.
                Assert.True(File.Exists(job.Data("KIOKU/DAILY/20240105.RPT")));
            }
        }

        [Fact]
        public void ANewDownloadFetchesAllFilesAgain()
        {
            using (var job = new ControllerJob())
            {
                // With isNewDownload true, this stale copy is replaced; the controller's report
                // begins with its start-date line.
                File.WriteAllText(job.Data("KIOKU/M_202401.RPT"), "old");

                new ControllerAdapter().DownloadFile(job.System, NoSelection(true), Progress, CancellationToken.None);

                Assert.StartsWith("2024/01/01", File.ReadAllText(job.Data("KIOKU/M_202401.RPT")));
            }
        }

        /// <summary>
        /// A controller of the Ex models is told over rlogin to sync its files before the FTP
        /// backup: the login sends the rlogin handshake and waits for the prompt, with no window
        /// size asked for.
        /// </summary>
        [Fact]
        public void BackupOfAnExControllerSyncsItOverRloginFirst()
        {
            using (var job = new ControllerJob())
            {
                // This system type, server type and lack of a connection method together are what
                // lead the adapter to sync over rlogin before the FTP backup.
                job.System.SystemType = SystemTypes.PlantServerEx;
                job.System.ServerType = ServerTypes.AdamsIIIFor;
                job.System.ConnectionType = ConnectionMethodType.None;
                // Binds loopback port 513, the rlogin port, where the adapter must connect for the
                // session below to finish.
                var rlogind = new TcpListener(IPAddress.Loopback, 513);
                rlogind.Start();
                try
                {
                    // Plays the server side of one rlogin session on a background task and returns
                    // every character received, so one assertion checks both handshake and
                    // command.
                    var session = Task.Run(() =>
                    {
                        using (var client = rlogind.AcceptTcpClient())
                        {
                            var stream = client.GetStream();
                            var prompt = Encoding.ASCII.GetBytes("$ ");
                            var received = new StringBuilder();
                            // Reads one byte as a char; end of stream throws, and the exception
                            // surfaces through session.Result.
                            Func<char> next = () => { var b = stream.ReadByte(); if (b < 0) throw new EndOfStreamException(); return (char)b; };
                            // The client opening is NUL-terminated fields. For
                            // "\0\0rcs\0vt320/19200\0" the count goes 1 at the leading NUL, 2 at
                            // the empty local user, 3 after rcs and 4 after the terminal and
                            // speed.
                            for (var fields = 0; fields < 4; ) { var c = next(); received.Append(c); if (c == '\0') fields++; }
                            // A single zero byte accepts the login, and the prompt signals the
                            // shell is ready; no window-size request is ever sent.
                            stream.WriteByte(0);
                            stream.Write(prompt, 0, prompt.Length);
                            // Collects the command up to its carriage return, then prompts again
                            // so the adapter sees the command completed.
                            do { received.Append(next()); } while (received[received.Length - 1] != '\r');
                            stream.Write(prompt, 0, prompt.Length);
                            return received.ToString();
                        }
                    });

                    new ControllerAdapter().BackupFile(job.System, Progress, CancellationToken.None);

                    // Exact bytes: leading NUL, empty local user, remote user rcs, terminal vt320
                    // at 19200, then sync ended by CR.
                    Assert.Equal("\0\0rcs\0vt320/19200\0sync\r", session.Result);
                    // The FTP backup still runs after the sync and leaves exactly one archive.
                    Assert.Single(Directory.GetFiles(Path.Combine(job.System.BackupDirectory, "BACKUP"), "*.zip"));
                }
                finally
                {
                    // Stops the listener even when the backup throws, so port 513 is free for
                    // later tests.
                    rlogind.Stop();
                }
            }
        }

        [Fact]
        public void BackupArchivesTheControllersFilesWithThePasswordAndCleansTheWorkFolder()
        {
            using (var job = new ControllerJob())
            {
                new ControllerAdapter().BackupFile(job.System, Progress, CancellationToken.None);

                var archive = Directory.GetFiles(Path.Combine(job.System.BackupDirectory, "BACKUP"), "*.zip").Single();
                // Reading entries with this password shows the archive was written with it.
                using (var zip = new ZipFile(archive) { Password = "rcs-backup" })
                {
                    var names = zip.Cast<ZipEntry>().Select(e => e.Name).ToArray();
                    Assert.Contains("DEF/REPORT.DEF", names);
                    // Daily files keep the controller's .RP_ names in the backup, unlike in a
                    // download.
                    Assert.Contains("KIOKU/DAILY/20240105.RP_", names);
                    Assert.DoesNotContain("SCHEDULE/MasterSchedule.xml", names);
                    // The backup.txt entry in the archive names the month report followed by a
                    // comma.
                    var log = new StreamReader(zip.GetInputStream(zip.GetEntry("backup.txt"))).ReadToEnd();
                    Assert.Contains("KIOKU/M_202401.RPT,", log);
                }
                // The work folder used while building the archive must be emptied afterwards.
                Assert.Empty(Directory.GetFileSystemEntries(job.System.TempDirectory));
            }
        }

        [Fact]
        public void CopySourceCopiesADataFolderOfARemovableDriveIntoTheDataFolder()
        {
            using (var job = new ControllerJob())
            {
                // A folder laid out like a removable drive; KIOKU is carried over, a loose file at
                // its root is not.
                var drive = Path.Combine(job.Local, "drive");
                Directory.CreateDirectory(Path.Combine(drive, "KIOKU"));
                File.WriteAllText(Path.Combine(drive, "KIOKU", "M_202402.RPT"), "february");
                File.WriteAllText(Path.Combine(drive, "NOTES.TXT"), "not mapped");

                new ControllerAdapter().CopySource(job.System, drive, Progress, CancellationToken.None);

                Assert.Equal("february", File.ReadAllText(job.Data("KIOKU/M_202402.RPT")));
                Assert.False(File.Exists(job.Data("NOTES.TXT")));
            }
        }

        [Fact]
        public void CopyingFromADriveThatHasGoneFailsWithTheCopySourceMessage()
        {
            using (var job = new ControllerJob())
            {
                // Never created, so the copy has no source to read.
                var gone = Path.Combine(job.Local, "drive");

                var error = Assert.Throws<CommandInvokeException>(() => new ControllerAdapter().CopySource(job.System, gone, Progress, CancellationToken.None));

                // The failure arrives wrapped in CommandInvokeException, whose Action carries the
                // copy step's message key.
                Assert.Equal("copy_source_error", error.Action.ExceptionMessage);
            }
        }

        [Fact]
        public void CopiesOfTheControllersFilesIntoAnOfflineSystemGiveADailyReportWithUnitRows()
        {
            using (var job = new ControllerJob())
            {
                // An offline Mlit system without an address takes its files from the repository's
                // controller folder copied as a drive.
                job.System.SystemType = SystemTypes.Mlit;
                job.System.Address = string.Empty;
                var drive = Path.Combine(TestFolder.RepositoryRoot(), "stubs", "controller", "files");
                // Default settings are loaded before the copies and the report run.
                ProgramState.ReadDefaultSetting();

                // A second copy of the same drive meets the daily files that the first one renamed.
                new ControllerAdapter().CopySource(job.System, drive, Progress, CancellationToken.None);
                new ControllerAdapter().CopySource(job.System, drive, Progress, CancellationToken.None);
                // IsCreationAll makes the report job process every report in the data folder, with
                // no chosen condition needed.
                new ControllerAdapter().CreateReport(job.System, new OperatingCondition(Enumerable.Empty<IOutputCondition>(), false) { IsCreationAll = true }, Progress, CancellationToken.None);

                // No error tokens recorded for the system, and the 5 January report contains unit
                // AC-3.
                Assert.Empty(ServerState.GetState(job.System).ErrorTokens);
                Assert.Contains("AC-3", File.ReadAllText(Path.Combine(job.System.ReportDirectory, "20240105.csv")));
            }
        }

        [Fact]
        public void TheBillingScheduleIsFetchedIntoTheDataFolderAndSentBack()
        {
            using (var job = new ControllerJob())
            {
                var adapter = new ControllerAdapter();
                adapter.DownloadBillingFile(job.System, Progress, CancellationToken.None);
                // After fetch and cleanup, the controller's schedule sits in the data folder as
                // MasterSchedule.xml.
                adapter.CleanupBillingFile(job.System, NoSelection(false));
                Assert.Equal("<ArrayOfMasterSchedule />", File.ReadAllText(job.Data("MasterSchedule.xml")));

                File.WriteAllText(job.Data("MasterSchedule.xml"), "<ArrayOfMasterSchedule>changed</ArrayOfMasterSchedule>");
                // The changed local file goes back to the controller's SCHEDULE folder.
                adapter.UploadBillingFile(job.System, Progress, CancellationToken.None);

                Assert.Contains("changed", File.ReadAllText(Path.Combine(job.Controller.Folder, "SCHEDULE", "MasterSchedule.xml")));
            }
        }

        [Fact]
        public void AFailedLoginEndsTheJobWithTheLoginError()
        {
            using (var job = new ControllerJob())
            {
                // Restarts the controller with a password the adapter does not send, so the login
                // fails.
                job.RestartController("wrong");

                var error = Assert.Throws<CommandInvokeException>(() => new ControllerAdapter().BackupFile(job.System, Progress, CancellationToken.None));

                Assert.Equal("ftp_login_error", error.Action.ExceptionMessage);
            }
        }

        [Fact]
        public void AMissingRemoteFileEndsTheJobAtItsStepAfterTheStepsBefore()
        {
            using (var job = new ControllerJob())
            {
                // Removing the calendar definition makes its get step fail after the schedule step
                // has run.
                File.Delete(Path.Combine(job.Controller.Folder, "DEF", "CALENDAR.DEF"));

                var error = Assert.Throws<CommandInvokeException>(() => new ControllerAdapter().FetchSchedule(job.System, Progress, CancellationToken.None));

                // Action.Request is the failing step's command. The schedule time from the earlier
                // step stays set, while the group names, read after the calendar, stay empty.
                Assert.Equal("get /DEF/CALENDAR.DEF ?TEMPORARY", error.Action.Request);
                Assert.Equal("10:30", job.System.ScheduleTime);
                Assert.Empty(job.System.Group.FloorName);
            }
        }

        [Fact]
        public void AStoppedControllerEndsTheJobWithTheScriptsError()
        {
            using (var job = new ControllerJob())
            {
                // Restarted with a null password; the adapter reports this as the same login
                // error.
                job.RestartController(null);

                var error = Assert.Throws<CommandInvokeException>(() => new ControllerAdapter().DownloadBillingFile(job.System, Progress, CancellationToken.None));

                Assert.Equal("ftp_login_error", error.Action.ExceptionMessage);
            }
        }

        [Fact]
        public void CancellingBetweenStepsStopsTheJobBeforeTheNextStep()
        {
            using (var job = new ControllerJob())
            using (var cts = new CancellationTokenSource())
            {
                // Cancels the token on the first progress report.
                var progress = new CancelOnReport(cts);

                Assert.ThrowsAny<OperationCanceledException>(() => new ControllerAdapter().DownloadFile(job.System, NoSelection(true), progress, cts.Token));

                // One report before the cancellation took effect, and the step that fetches
                // REPORT.DEF never ran.
                Assert.Equal(1, progress.Count);
                Assert.False(File.Exists(job.Data("DEF/REPORT.DEF")));
            }
        }

        /// <summary>
        /// Counts reports and cancels the token on each, so the job stops at its first cancellation
        /// check after any report.
        /// </summary>
        private sealed class CancelOnReport : Midarel.RCS.Progress.IProgress<ProgressInfo>
        {
            private readonly CancellationTokenSource cts;

            public CancelOnReport(CancellationTokenSource cts)
            {
                this.cts = cts;
            }

            public int Count { get; private set; }

            public void Report(ProgressInfo value)
            {
                this.Count++;
                this.cts.Cancel();
            }
        }

        [Fact]
        public void CreatingAllDividesTheReportsAlreadyInTheDataFolderAndWritesTheirDocuments()
        {
            using (var job = new ControllerJob())
            {
                // Seeds one day of the divide data set's reports together with its definitions.
                WriteDailyReports(job);

                new ControllerAdapter().CreateReport(job.System, new OperatingCondition(Enumerable.Empty<IOutputCondition>(), false) { IsCreationAll = true }, Progress, CancellationToken.None);

                Assert.Empty(ServerState.GetState(job.System).ErrorTokens);
                // The division result goes to ANBUN in the data folder and the document to the
                // report directory.
                Assert.True(File.Exists(job.Data("ANBUN/20240105.csv")));
                Assert.True(File.Exists(Path.Combine(job.System.ReportDirectory, "20240105.csv")));
            }
        }

        [Fact]
        public void PreparingForDisplayDividesTheChosenDay()
        {
            using (var job = new ControllerJob())
            {
                WriteDailyReports(job);
                var day = OutputConditionFactory.CreateDailyCondition(new DateTime(2024, 1, 5));

                // Overwrite with one chosen day: preparing divides that day but writes no
                // document.
                new ControllerAdapter().PrepareForOutput(job.System, new OperatingCondition(new[] { day }, false) { Overwrite = true }, Progress, CancellationToken.None);

                Assert.True(File.Exists(job.Data("ANBUN/20240105.csv")));
                Assert.Empty(Directory.GetFiles(job.System.ReportDirectory));
            }
        }

        [Fact]
        public void APeriodReportIsMadeFromACopyOfThePeriodsFiles()
        {
            using (var job = new ControllerJob())
            {
                WriteDailyReports(job);
                // The daily folder's relative path comes from the DailyReportDirectory app
                // setting.
                var daily = job.Data(ConfigurationManager.AppSettings["DailyReportDirectory"]);
                // Adds a copy of each daily file under 20240105_01 with the same extension, the
                // files the period report is made from.
                foreach (var file in Directory.GetFiles(daily)) File.Copy(file, Path.Combine(daily, "20240105_01" + Path.GetExtension(file)));
                // A one-day period, 5 January to 5 January, with meter-reading range 1 at both
                // ends.
                var period = OutputConditionFactory.CreatePeriodCondition(new DateTime(2024, 1, 5), new DateTime(2024, 1, 5), new MeterReadingRange(1), new MeterReadingRange(1));

                new ControllerAdapter().CreatePeriod(job.System, new OperatingCondition(new[] { period }, false) { Overwrite = true }, Progress, CancellationToken.None);

                Assert.Empty(ServerState.GetState(job.System).ErrorTokens);
                Assert.NotEmpty(Directory.GetFiles(job.System.ReportDirectory, "*.csv"));
                // A period report leaves no per-day division file behind.
                Assert.False(File.Exists(job.Data("ANBUN/20240105.csv")));
            }
        }

        /// <summary>One day's reports of the engine's data set in the data folder, with its definitions; the program's Default file.</summary>
        private static void WriteDailyReports(ControllerJob job)
        {
            // Only the set's strings are used. Write is never called, so no temporary folder
            // exists and no Dispose is needed.
            var set = new MidarelRCS.Tests.Calculater.DivideDataSet();
            foreach (var definition in set.Definitions) File.WriteAllText(job.Data("DEF/" + definition.Key), definition.Value);
            // CreateDirectory returns the folder whether or not it already existed, giving its
            // full path.
            var daily = Directory.CreateDirectory(job.Data(ConfigurationManager.AppSettings["DailyReportDirectory"])).FullName;
            foreach (var report in new[] { Tuple.Create("RPT", set.Rpt), Tuple.Create("WHM", set.Whm), Tuple.Create("HET", set.Het) })
            {
                // Start and end dates both become 5 January, turning the month's reports into a
                // single day's.
                File.WriteAllText(Path.Combine(daily, "20240105." + report.Item1), report.Item2.Replace("2024/01/01", "2024/01/05").Replace("2024/01/31", "2024/01/05"));
            }
            // Loads the program's default setting file before any report job runs.
            ProgramState.ReadDefaultSetting();
        }
    }
}
