using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Midarel.RCS;
using Midarel.RCS.Utilities;
using Midarel.RCS.Preferences;
using Xunit;

namespace MidarelRCS.Tests.App
{
    /// <summary>
    /// The start as the program joins it: Bootstrapper on the shipped files, then the main window;
    /// and the single-instance guard of Startup on the built program.
    /// </summary>
    [Collection("Core")]
    public class StartupTests
    {
        [Fact]
        public void StartLoadsShippedFilesAndOpensMainWindowWithItsPresenter()
        {
            // A first start: no user parameter file yet, so the shipped initial file is read.
            var initialPath = Path.Combine(ApplicationUtility.GetApplicationPath(), ConfigurationManager.AppSettings["Initial"]);
            Directory.CreateDirectory(Path.GetDirectoryName(initialPath));
            File.Copy(Path.Combine(ApplicationUtility.GetApplicationPath(), "config", "Initial.xml"), initialPath, true);
            File.Delete(Path.Combine(ApplicationUtility.GetLocalUsersDataPath(), ConfigurationManager.AppSettings["Parameter"]));

            Form shown = null;
            object presenter = null;
            string toolStripText = null;
            RunUntilMainWindow(main =>
            {
                shown = main;
                presenter = main.GetType().GetField("presenter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                toolStripText = ToolStripText(main);
            });

            Assert.Equal("ja", Language.Code);
            Assert.NotNull(DomainContext.DefaultSetting);
            Assert.Equal("ja", Language.Substitute);
            Assert.NotNull(DomainContext.RestrictionSetting);
            // The culture file's messages reach the progress messages.
            Assert.Equal("帳票の表示データを作成しています...", ProgressMessage.GetMessage("prepare_report_display"));
            Assert.NotNull(shown);
            Assert.NotNull(presenter);
            Assert.Contains("データ取得", toolStripText);
        }

        [Fact]
        public void AStartInAnotherLanguageReadsThatLanguagesFilesAndShowsItsTexts()
        {
            // The language chosen in the menu is kept in the user's parameter file.
            var parameterPath = Path.Combine(ApplicationUtility.GetLocalUsersDataPath(), ConfigurationManager.AppSettings["Parameter"]);
            Directory.CreateDirectory(Path.GetDirectoryName(parameterPath));
            File.WriteAllText(parameterPath, File.ReadAllText(Path.Combine(ApplicationUtility.GetApplicationPath(), "config", "Initial.xml")).Replace("<Current>ja</Current>", "<Current>en</Current>"));
            // The windows read the culture file once per process: this start reads it anew.
            var cultureCache = typeof(BaseWindow).GetField("culture", BindingFlags.Static | BindingFlags.NonPublic);
            cultureCache.SetValue(null, null);

            string toolStripText = null, title = null;
            try
            {
                RunUntilMainWindow(main =>
                {
                    toolStripText = ToolStripText(main);
                    title = main.Controls.Find("MonthlyGroupBox", true).Single().Text;
                });

                Assert.Equal("en", Language.Code);
                Assert.Equal("en", Language.Substitute);
                Assert.Contains("Retrieve data", toolStripText);
                Assert.Equal("Monthly report", title);
                Assert.Equal("Creating report display data...", ProgressMessage.GetMessage("prepare_report_display"));
                Assert.Equal("The IP address is invalid.", Midarel.RCS.Properties.Resources.SystemSettingViewModel_IpAddress_ErrorMessage);
            }
            finally
            {
                // The other tests run in Japanese.
                File.Delete(parameterPath);
                cultureCache.SetValue(null, null);
                ProgramState.Prepare();
                foreach (var step in new[] { "LoadDefaultSetting", "LoadAssemblyResource", "LoadMessageResource" })
                    typeof(Bootstrapper).GetMethod(step, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
        }

        /// <summary>
        /// Starts the program as Startup does and hands its main window, once shown, to the observer
        /// before closing it. A start that never reaches the main window must not hang the run.
        /// </summary>
        private static void RunUntilMainWindow(Action<Form> observe)
        {
            Form shown = null;
            EventHandler closeMainWindow = (s, e) =>
            {
                var main = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "MainWindow" && f.Visible);
                if (main == null || shown != null)
                    return;
                shown = main;
                observe(main);
                main.BeginInvoke(new Action(main.Close));
            };
            using (new System.Threading.Timer(_ => Application.Exit(), null, 120000, System.Threading.Timeout.Infinite))
            {
                Application.Idle += closeMainWindow;
                try
                {
                    new Bootstrapper().Run();
                }
                finally
                {
                    Application.Idle -= closeMainWindow;
                }
            }
        }

        private static string ToolStripText(Form window)
        {
            return string.Join(" ", window.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Select(i => i.Text));
        }

        [Fact]
        public void SecondStartExitsWhileTheFirstRuns()
        {
            var testFolder = ApplicationUtility.GetApplicationPath();
            var configuration = Path.GetFileName(Path.GetDirectoryName(testFolder.TrimEnd(Path.DirectorySeparatorChar)));
            var exe = Path.GetFullPath(Path.Combine(testFolder, "..", "..", "..", "..", "..", "Midarel.RCS", "bin", configuration, "net48", "Midarel.RCS.exe"));
            Assert.True(File.Exists(exe), exe);

            // The instance lock lives in the temporary folder: a folder of this test's own keeps a
            // copy that runs elsewhere on the machine out of it.
            var temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            using (var first = StartProgram(exe, temp))
            {
                try
                {
                    // The first copy takes the instance lock before anything else; give it time
                    // to get that far.
                    System.Threading.Thread.Sleep(5000);
                    Assert.False(first.HasExited, "the first start ended early");

                    using (var second = StartProgram(exe, temp))
                    {
                        Assert.True(second.WaitForExit(15000), "the second start did not exit");
                        Assert.Equal(0, second.ExitCode);
                    }
                    Assert.False(first.HasExited);
                }
                finally
                {
                    if (!first.HasExited)
                        first.Kill();
                    first.WaitForExit();
                    Directory.Delete(temp, true);
                }
            }
        }

        private static Process StartProgram(string exe, string temp)
        {
            var info = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["TMPDIR"] = temp;
            return Process.Start(info);
        }
    }
}
