/*
 * Runs report creation end to end on controller files copied into a system's data folder, as a
 * download would leave them. The constructor builds and registers the system and lays out its
 * folders. Each test then either calls ControllerAdapter to write reports or opens report windows
 * over them, and reads back files, grid cells, toolstrip items or the print preview's icon.
 * Dispose unregisters the system and deletes its folders. xUnit builds a new instance for each
 * test, so each test gets its own guid-named system and temporary folder.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using Midarel;
using Midarel.RCS;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Preferences;
using Midarel.RCS.Controls;
using Midarel.RCS.Progress;
using Midarel.RCS.ViewModels;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace MidarelRCS.Tests.Connects
{
    /// <summary>
    /// Report jobs on the data a download leaves: the stand-in controller's files (one month with
    /// only one day of daily reports) in a system's data folder.
    /// </summary>
    public class ReportJobTests : IDisposable
    {
        /// <summary>
        /// A fresh temporary folder for this instance; it holds the data and report folders and is
        /// deleted in Dispose.
        /// </summary>
        private readonly string local = TestFolder.Create();
        private readonly SystemSetting system;

        public ReportJobTests()
        {
            // ProgramState is prepared and its default settings read before the system is built
            // and added to DomainContext's registry below.
            ProgramState.Prepare();
            ProgramState.ReadDefaultSetting();
            system = new SystemSetting
            {
                Name = "Tower-" + Guid.NewGuid().ToString("N"), SystemType = SystemTypes.Normal, ServerType = ServerTypes.Standard,
                DataDirectory = Path.Combine(local, "data"), ReportDirectory = Path.Combine(local, "report"),
            };
            system.Currncy.PrimaryCurrency = "JPY";
            // Registered, as the windows look the system up by its guid.
            DomainContext.Parameter.SystemSettings.Add(system);
            // The daily folder's name comes from App.config's DailyReportDirectory setting, not
            // from this code; the copy below maps the controller's KIOKU/DAILY onto it.
            var daily = ConfigurationManager.AppSettings["DailyReportDirectory"];
            // CreateDirectory also makes any missing parent, so a nested daily folder setting is
            // created in full.
            foreach (var folder in new[] { "DEF", "KIOKU", daily, "ANBUN" }) Directory.CreateDirectory(Path.Combine(system.DataDirectory, folder));
            // Only OUTPUT is made under report; the assertions below look for report files
            // directly in the report folder itself.
            Directory.CreateDirectory(Path.Combine(system.ReportDirectory, "OUTPUT"));
            // The controller's files come from the repository's stubs/controller/files, found by
            // walking up to the solution file.
            var controller = Path.Combine(TestFolder.RepositoryRoot(), "stubs", "controller", "files");
            // Copies every file in DEF and every file under KIOKU at any depth, which takes in the
            // daily subfolder; no other controller folder is copied.
            foreach (var file in Directory.GetFiles(Path.Combine(controller, "DEF")).Concat(Directory.GetFiles(Path.Combine(controller, "KIOKU"), "*", SearchOption.AllDirectories)))
            {
                // A download renames the controller's daily reports (20240105.RP_ becomes 20240105.RPT).
                var target = Path.Combine(system.DataDirectory, file.Substring(controller.Length + 1).Replace("KIOKU/DAILY", daily).Replace("RP_", "RPT").Replace("HE_", "HET").Replace("WH_", "WHM"));
                // For example, files/KIOKU/DAILY/20240105.HE_ lands as data/<daily>/20240105.HET.
                // File.Copy here does not overwrite, and the target folder must already exist,
                // which the loop above ensures.
                File.Copy(file, target);
            }
        }

        [Fact]
        public void CreatingAllWritesTheMonthlyReportsOfAMonthWithMissingDays()
        {
            // IsCreationAll is set with an empty condition list. DummyProgress and
            // CancellationToken.None let the run go to its end with no UI and no cancellation.
            new ControllerAdapter().CreateReport(system, new OperatingCondition(Enumerable.Empty<IOutputCondition>(), false) { IsCreationAll = true }, new DummyProgress(), CancellationToken.None);

            // The run must leave no error tokens on this system's ServerState.
            Assert.Empty(ServerState.GetState(system).ErrorTokens);
            // The month January 2024 is written both as a workbook and as a CSV in the report
            // folder.
            Assert.True(File.Exists(Path.Combine(system.ReportDirectory, "M_202401.xlsx")));
            // The CSV must carry the unit name AC-1.
            Assert.Contains("AC-1", File.ReadAllText(Path.Combine(system.ReportDirectory, "M_202401.csv")));
        }

        [Fact]
        public void ADayWithItsDailyReportIsOfferedInTheCalendar()
        {
            // The day calendar's view model offers the days whose style has the Scheduled flag.
            var spec = new Midarel.RCS.Models.Specifications.DailySelectableSpecification();

            // The 5th has a daily report in the data folder and the 6th has none, so only the 5th
            // gets the Scheduled flag.
            Assert.True(spec.GetSelectableStyle(system.DataDirectory, new DateTime(2024, 1, 5)).HasFlag(Midarel.RCS.Models.Specifications.SelectableStyle.Scheduled));
            Assert.False(spec.GetSelectableStyle(system.DataDirectory, new DateTime(2024, 1, 6)).HasFlag(Midarel.RCS.Models.Specifications.SelectableStyle.Scheduled));
        }

        [Fact]
        public void APeriodOfDaysWithoutMeterReadingNumbersTakesTheWholeDays()
        {
            // Empty meter-reading ranges at both ends make the period cover the whole of 5
            // January.
            var period = OutputConditionFactory.CreatePeriodCondition(new DateTime(2024, 1, 5), new DateTime(2024, 1, 5), MeterReadingRange.Empty, MeterReadingRange.Empty);

            // The specification checks the data folder against the period before CreatePeriod is
            // run.
            Assert.True(new Midarel.RCS.Models.Specifications.DivideTargetableSpecification().IsReady(system.DataDirectory, new[] { period }, false));
            // Overwrite is set so the run may replace a report file of the same name.
            new ControllerAdapter().CreatePeriod(system, new OperatingCondition(new[] { period }, false) { Overwrite = true }, new DummyProgress(), CancellationToken.None);

            // The output's name starts with the period's first day, 20240105_; Single requires
            // exactly one such CSV.
            Assert.Contains("AC-1", File.ReadAllText(Directory.GetFiles(system.ReportDirectory, "20240105_*.csv").Single()));
        }

        [Fact]
        public void TheReportWindowsTotalsAreTheReportsOwnTotals()
        {
            new ControllerAdapter().CreateReport(system, new OperatingCondition(Enumerable.Empty<IOutputCondition>(), false) { IsCreationAll = true }, new DummyProgress(), CancellationToken.None);
            // The monthly condition is made from the month's RPT file in KIOKU.
            var report = new ReportChildViewModel(new SystemSettingViewModel(system), OutputConditionFactory.CreateMonthlyCondition(Path.Combine(system.DataDirectory, "KIOKU", "M_202401.RPT")));

            using (var window = new ReportChildWindow(report))
            {
                window.Show();
                // Three rows of 0.1 h add up to 0.2 h in the report: the total row shows the report's total, not a sum of the texts.
                Assert.Equal(report.ListPage.Total.OperationTime, TotalRowText(window, "ListGrid", "OperationTime"));
                // The first summary page's grid must show the report's own total in the same way.
                Assert.Equal(report.Summary1Page.Total.OperationTime, TotalRowText(window, "Summary1Grid", "OperationTime"));
                window.Close();
            }
        }

        [Fact]
        public void TheMergedPrintButtonsActOnTheActiveReport()
        {
            // A click on the month's title bar activates it as Mono's MDI client does: the merged
            // buttons stay the day's, the last report merged.
            PreviewFromTheMergedButton((window, month) =>
            {
                // The master window holds its MDI children in a single MdiClient control.
                var client = window.Controls.OfType<System.Windows.Forms.MdiClient>().Single();
                // Calls the client's non-public ActivateChild with the month's form by reflection,
                // the path a click on its title bar takes.
                typeof(System.Windows.Forms.MdiClient).GetMethod("ActivateChild", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(client, new object[] { month });
            });
        }

        /// <summary>
        /// Closes the day, leaving the month as the only child, before the merged preview button is
        /// pressed.
        /// </summary>
        [Fact]
        public void ClosingAReportLeavesTheMergedButtonsToAReportStillOpen()
        {
            // Mono raises no child activation when the day's window closes.
            PreviewFromTheMergedButton((window, month) => window.MdiChildren.Single(child => child != month).Close());
        }

        [Fact]
        public void AReportShownAgainUnderAModalDialogStandsInOneWindow()
        {
            // The reports are created first, since the day's view model is built over them.
            new ControllerAdapter().CreateReport(system, new OperatingCondition(Enumerable.Empty<IOutputCondition>(), false) { IsCreationAll = true }, new DummyProgress(), CancellationToken.None);
            // A factory: each call gives a fresh view model for the same day, so the re-added
            // report has the same title as the removed one.
            Func<ReportChildViewModel> day = () => new ReportChildViewModel(new SystemSettingViewModel(system), OutputConditionFactory.CreateDailyCondition(new DateTime(2024, 1, 5)));
            // The parent view model is keyed by the system's guid, which is why the constructor
            // registered the system.
            var reports = new ReportParentViewModel(system.Guid);
            reports.Children.Add(day());

            using (var window = new ReportMasterWindow(reports))
            using (var dialog = new System.Windows.Forms.Form())
            {
                window.Show();
                // Kept so the test can check that the re-added report gets a new child form rather
                // than this one.
                var old = window.MdiChildren.Single();
                var strip = window.Controls.OfType<System.Windows.Forms.ToolStrip>().Single(t => t.Name == "MasterToolStrip");
                // Looked up anew on each call, because the merged item changes when the report
                // changes.
                Func<System.Windows.Forms.ToolStripItem> preview = () => strip.Items.Cast<System.Windows.Forms.ToolStripItem>().Single(i => i.Name == "PrintPreviewToolStripButton");
                var oldPreview = preview();
                // The ファイル menu holds the active report's print items, and none once no report is open.
                Func<System.Windows.Forms.ToolStripItem> menuPreview = () => ((System.Windows.Forms.ToolStripMenuItem)window.MainMenuStrip.Items[0]).DropDownItems.Cast<System.Windows.Forms.ToolStripItem>().SingleOrDefault(i => i.Name == "FilePrintPreviewToolStripMenuItem");
                var oldMenuPreview = menuPreview();
                // A display runs under its modal progress dialog: the report of the same title goes, and the new one comes.
                dialog.Shown += (s, e) => { reports.Children.Remove(reports.Children[0]); reports.Children.Add(day()); dialog.Close(); };
                // ShowDialog returns only after the Shown handler has swapped the reports and
                // closed the dialog, so the swap took place while the dialog stood modal over the
                // window.
                dialog.ShowDialog(window);

                // There is still one child, but it is a new form.
                Assert.NotSame(old, window.MdiChildren.Single());
                Assert.NotSame(oldPreview, preview());
                // The File menu's preview item also belongs to the new report now.
                Assert.NotSame(oldMenuPreview, menuPreview());
                window.MdiChildren.Single().Close();
                // With the last report closed, the menu no longer holds a preview item.
                Assert.Null(menuPreview());
                window.Close();
            }
        }

        /// <summary>
        /// Opens the month and then a day, does <paramref name="act"/> and presses the master's merged
        /// preview button: the preview must be the month's.
        /// </summary>
        private void PreviewFromTheMergedButton(Action<ReportMasterWindow, System.Windows.Forms.Form> act)
        {
            // The reports are created first, so both the month and the day can be displayed.
            new ControllerAdapter().CreateReport(system, new OperatingCondition(Enumerable.Empty<IOutputCondition>(), false) { IsCreationAll = true }, new DummyProgress(), CancellationToken.None);
            var reports = new ReportParentViewModel(system.Guid);
            reports.Children.Add(new ReportChildViewModel(new SystemSettingViewModel(system), OutputConditionFactory.CreateMonthlyCondition(Path.Combine(system.DataDirectory, "KIOKU", "M_202401.RPT"))));
            reports.Children.Add(new ReportChildViewModel(new SystemSettingViewModel(system), OutputConditionFactory.CreateDailyCondition(new DateTime(2024, 1, 5))));
            // Set by the driver's handler to the icon of the preview dialog that opened.
            System.Drawing.Icon previewIcon = null;

            using (var window = new ReportMasterWindow(reports))
            using (var driver = new Dialogs.DialogDriver().On<EnhancedPrintPreviewDialog>(f => { previewIcon = f.Icon; f.Close(); }))
            {
                window.Show();
                // Index 0 is the month, added first; the day, added last, is the report merged
                // last.
                var month = window.MdiChildren[0];
                // A report's preview takes its window's icon.
                month.Icon = System.Drawing.SystemIcons.Question;
                // The act runs after the month's icon is set and before the click, so it decides
                // which report is active when the button is pressed.
                act(window, month);
                var strip = window.Controls.OfType<System.Windows.Forms.ToolStrip>().Single(t => t.Name == "MasterToolStrip");
                // PerformClick raises the merged button's Click as a press would; the driver
                // closes the preview dialog that opens.
                strip.Items.Cast<System.Windows.Forms.ToolStripItem>().Single(i => i.Name == "PrintPreviewToolStripButton").PerformClick();

                // Leftover is the failure message if the driver did not handle every dialog it
                // expected.
                Assert.True(driver.Done, driver.Leftover);
                // Only the month has the Question icon, so getting that same icon back shows the
                // preview was the month's.
                Assert.Same(month.Icon, previewIcon);
                window.Close();
            }
        }

        /// <summary>
        /// Reads the text of a column's cell in the last row, which the tests treat as the total
        /// row. The UltraGrid found by name carries a DataGridView, and each view column keeps its
        /// UltraGridColumn in Tag, matched here by Key.
        /// </summary>
        private static string TotalRowText(System.Windows.Forms.Form window, string gridName, string columnKey)
        {
            var view = window.Controls.Find(gridName, true).OfType<UltraGrid>().Single().Controls.OfType<System.Windows.Forms.DataGridView>().Single();
            var column = view.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => c.Tag is UltraGridColumn key && key.Key == columnKey);
            // For example, ListGrid and OperationTime give the last row's OperationTime cell as a
            // string; a null value gives an empty string through Convert.ToString.
            return Convert.ToString(view.Rows[view.RowCount - 1].Cells[column.Index].Value);
        }

        [Fact]
        public void APeriodCalendarMovedToAnotherMonthOffersThatMonthsDays()
        {
            // Opens the period window on February 2024, while the data has daily reports only in
            // January.
            using (var window = new PeriodReportCreationWindow(new SystemSettingViewModel(system), new DateTime(2024, 2, 1)))
            {
                window.Show();
                var calendar = window.Controls.Find("BeginDatePicker", true).OfType<ReportDatePicker>().Single().Calendar;

                // Moving back to January must refresh ValidDate with that month's days.
                calendar.NavigatePreviousMonth();

                // The 5th is the day that has a daily report.
                Assert.Contains(new DateTime(2024, 1, 5), calendar.ValidDate);
                window.Close();
            }
        }

        /// <summary>
        /// Removes the system from the process-wide registry, so later tests do not find it, and
        /// then deletes its folders.
        /// </summary>
        public void Dispose()
        {
            DomainContext.Parameter.SystemSettings.Remove(system);
            Directory.Delete(local, true);
            // TempDirectory is deleted on its own, and only if it exists.
            if (Directory.Exists(system.TempDirectory)) Directory.Delete(system.TempDirectory, true);
        }
    }
}
