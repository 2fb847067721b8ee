/*
 * Writes the 5 January 2024 daily report of one small building in each media and checks the files.
 * The constructor sets a DefaultSetting with path formats and fills a fresh data folder with two
 * units, their floor and tenant names, a building name and one day's divide result. xUnit makes a
 * new instance for each test, so every test starts from this setup. Csv, Excel, Pdf and Text go
 * through the Output helper. Pass data is also generated directly, printing renders through
 * PreviewPrintController, and the last test calls DocumentController with the overwrite flag off
 * and then on.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using Midarel;
using Midarel.RCS;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Models.Media;
using Midarel.RCS.Preferences;
using MidarelRCS.Tests.Core;
using Xunit;

namespace MidarelRCS.Tests.Documents
{
    /// <summary>
    /// The report writers, called as DocumentController.Output calls them: a generator from
    /// GeneratorFactory, the file name from DestinationPathCreator, the list data from the
    /// system's divide results.
    /// </summary>
    [Collection("Core")]
    public class ReportWriterTests
    {
        /// <summary>
        /// Each instance gets its own folder from NewFolder, holding the DEF files, BUILD_NAME.DEF
        /// and the DIVIDE results.
        /// </summary>
        private readonly string dataDirectory;
        /// <summary>
        /// Report files are created here, and DestinationPathCreator builds their names under it.
        /// </summary>
        private readonly string reportDirectory;
        private readonly SystemSetting systemSetting;
        /// <summary>
        /// Every report in this class is for the single day 2024-01-05, so each expected file name
        /// begins with 20240105.
        /// </summary>
        private readonly IOutputCondition daily = OutputConditionFactory.CreateDailyCondition(new DateTime(2024, 1, 5));

        public ReportWriterTests()
        {
            // Root is read only for its side effect, and the returned string is discarded.
            CoreTestEnvironment.Root.ToString();
            // The DefaultSetting is replaced outright, so only the formats listed here are set.
            // The divide result written below is named DIVIDE/20240105.div to fit
            // DivideResultPathFormat.
            DomainContext.DefaultSetting = new DefaultSetting
            {
                DivideResultPathFormat = Path.Combine("DIVIDE", "{0}.div"),
                DivideResultMonthlyPathFormat = Path.Combine("DIVIDE", "M{0}.div"),
                OperationTimeHourFormat = "{0:0.0}",
                ExcludedUnit = "-",
                CsvDailyPathFormat = "{0:yyyyMMdd}.csv",
                ExcelDailyPathFormat = "{0:yyyyMMdd}.xlsx",
                PdfDailyPathFormat = "{0:yyyyMMdd}.pdf",
                TextDailyPathFormat = "{0:yyyyMMdd}.txt",
            };
            this.dataDirectory = CoreTestEnvironment.NewFolder();
            this.reportDirectory = Path.Combine(this.dataDirectory, "REPORT");
            Directory.CreateDirectory(this.reportDirectory);
            // ReportDirectory points the system at the folder the tests read back.
            this.systemSetting = new SystemSetting { Name = "Tower A", ReportDirectory = this.reportDirectory };

            // unit 1: line 1, floor 1, tenant 1; unit 2: line 1, floor 2, tenant 2
            Write(Path.Combine("DEF", "AC_MAP.DEF"), "; map", "1,0,0,1,1,0,1,1,1,0,0", "2,0,0,1,2,0,2,2,1,0,0");
            // The names 1F, 2F, Shop A and Shop B are the ones the tests look for in the unit
            // rows.
            Write(Path.Combine("DEF", "FLOOR_NAME.DEF"), "1,1F,0", "2,2F,0");
            Write(Path.Combine("DEF", "TENANT_NAME.DEF"), "1,Shop A,0", "2,Shop B,0");
            // The tests expect Main Building in the header of every report.
            Write("BUILD_NAME.DEF", "; building", "Main Building");
            Write(Path.Combine("DIVIDE", "20240105.div"),
                "I,1,1,90,15,1,1,60,10,1,1,30,5,1,1",
                "I,2,2,120,20,1,1,120,20,1,1,0,0,1,1",
                "M,1,3,2,1");
        }

        /// <summary>
        /// Missing parent folders such as DEF or DIVIDE are created first, and WriteAllLines
        /// overwrites any file already there.
        /// </summary>
        private void Write(string relativePath, params string[] lines)
        {
            var path = Path.Combine(this.dataDirectory, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }

        /// <summary>Writes the daily report of the media as DocumentController.Output does; returns the paths.</summary>
        private string[] Output(MediaType mediaType)
        {
            // A single generator serves every subject of the media. CorrespondingSubject yields
            // one path per subject: three for Pdf (L, SS1, SS2) and one for Csv, Excel and Text.
            var generator = GeneratorFactory.Create(mediaType);
            return mediaType.CorrespondingSubject().Select(subject =>
            {
                var path = DestinationPathCreator.Create(mediaType, subject, this.reportDirectory, this.daily);
                // The list data is rebuilt for each subject from the divide result and the DEF
                // files.
                var data = new ListDataCreator().Create(this.systemSetting, this.daily, this.dataDirectory);
                generator.Generate(path, subject, data, this.systemSetting);
                return path;
            }).ToArray();
        }

        [Fact]
        public void CsvReportHoldsTheHeaderTheUnitsAndTheTotal()
        {
            // Single also asserts that Csv yields exactly one file.
            var path = Output(MediaType.Csv).Single();

            Assert.Equal("20240105.csv", Path.GetFileName(path));
            // The building row is lines[1], so at least one line comes before it.
            var lines = File.ReadAllLines(path, Encoding.UTF8);
            Assert.Equal("建物名,Main Building", lines[1]);
            // Unit rows begin with the unit number, and values carry two decimals, so 15 appears
            // as 15.00.
            var unit1 = lines.Single(line => line.StartsWith("1,"));
            Assert.Contains(",1F,Shop A,", unit1);
            Assert.Contains(",15.00", unit1);
            Assert.StartsWith("2,", lines.Single(line => line.Contains(",2F,Shop B,")));
            // The total row is found by 35.00, which is 15 + 20, and must start with 合計.
            Assert.StartsWith("合計,", lines.Single(line => line.Contains("35.00")));
        }

        [Fact]
        public void ExcelWorkbookHoldsTheListAndBothSummariesWithHiddenColumnsHidden()
        {
            var path = Output(MediaType.Excel).Single();

            Assert.Equal("20240105.xlsx", Path.GetFileName(path));
            // ClosedXML opens the written workbook so cell values and styles can be read back.
            using (var book = new XLWorkbook(path))
            {
                Assert.Equal(new[] { "一覧表", "集計表1", "集計表2" }, book.Worksheets.Select(sheet => sheet.Name));
                var list = book.Worksheet("一覧表");
                Assert.Equal("Main Building", list.Cell("C2").GetString());
                // Row 9 holds the column headings. The two units take rows 10 and 11, one row
                // each, and the total follows in row 12.
                Assert.Equal("電力量[kWh]", list.Cell("H9").GetString());
                Assert.Equal(1, list.Cell("A10").GetValue<int>());
                Assert.Equal("1F", list.Cell("C10").GetString());
                Assert.Equal(15.0, list.Cell("H10").GetDouble(), 3);
                Assert.Equal("#,##0.00", list.Cell("H10").Style.NumberFormat.Format);
                Assert.Equal("Shop B", list.Cell("D11").GetString());
                Assert.Equal("合計", list.Cell("A12").GetString());
                Assert.Equal(35.0, list.Cell("H12").GetDouble(), 3);
                // the ratio column shows only when the divide result is a rate
                Assert.True(list.Column("I").IsHidden);
                Assert.False(list.Column("H").IsHidden);

                var summary = book.Worksheet("集計表1");
                Assert.Equal("1F", summary.Cell("A10").GetString());
                // Row 11 follows 1F in row 10, and 20 is unit 2's value, the only unit on 2F.
                Assert.Equal(20.0, summary.Cell("D11").GetDouble(), 3);
            }
        }

        [Fact]
        public void PdfReportsAreOnePerPartAndHoldTheValues()
        {
            var paths = Output(MediaType.Pdf);

            // One file per subject, named with the suffixes _L, _SS1 and _SS2 in subject order.
            Assert.Equal(new[] { "20240105_L.pdf", "20240105_SS1.pdf", "20240105_SS2.pdf" }, paths.Select(Path.GetFileName));
            var list = PdfText(paths[0]);
            Assert.Contains("Main Building", list);
            Assert.Contains("Shop A", list);
            Assert.Contains("15.00", list);
            Assert.Contains("35.00", list);
            Assert.DoesNotContain("比率[%]", list);
            Assert.Contains("2F", PdfText(paths[1]));
        }

        private static string PdfText(string path)
        {
            // Runs the external pdftotext tool, which must be on PATH. The path is quoted so
            // spaces survive, and "-" sends the text to standard output, which is redirected and
            // decoded as UTF-8.
            var start = new ProcessStartInfo("pdftotext", "\"" + path + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            using (var process = Process.Start(start))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // block the child process while the test waits for it.
                var text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text;
            }
        }

        [Fact]
        public void PassDataTextHoldsOneFixedWidthRecordPerUnit()
        {
            // The Normal system type and a ScheduleTime of 09:30 go into every record. The next
            // test shows that nothing is written until PassData.Available is true.
            this.systemSetting.SystemType = SystemTypes.Normal;
            this.systemSetting.PassData.Available = true;
            this.systemSetting.ScheduleTime = "09:30";

            var path = Output(MediaType.Text).Single();

            Assert.Equal("20240105.txt", Path.GetFileName(path));
            // Each record is one fixed-width line per unit. The two lines differ only in the unit
            // part (0001, 0002) and the value, which is zero-padded to eight digits: 90 becomes
            // 00000090 and 120 becomes 00000120. 0930 comes from ScheduleTime.
            Assert.Equal(new[] { "950010001202401" + "0930" + "    " + "00000090", "950010002202401" + "0930" + "    " + "00000120" },
                File.ReadAllLines(path));
        }

        [Fact]
        public void PassDataIsWrittenOnlyForASystemThatHasItAndOnlyWhenEveryFieldFits()
        {
            this.systemSetting.SystemType = SystemTypes.Normal;
            // The generator is called here directly for the PassData subject instead of going
            // through Output.
            var path = DestinationPathCreator.Create(MediaType.Text, SubjectType.PassData, this.reportDirectory, this.daily);
            var generator = GeneratorFactory.Create(MediaType.Text);
            var data = new ListDataCreator().Create(this.systemSetting, this.daily, this.dataDirectory);

            // PassData is not available by default, so no file appears.
            generator.Generate(path, SubjectType.PassData, data, this.systemSetting);
            Assert.False(File.Exists(path));

            this.systemSetting.PassData.Available = true;
            // A building code of 123456 does not fit its field. Generate throws FormatException
            // and leaves no file behind.
            this.systemSetting.PassData.BuildingCode = 123456;
            Assert.Throws<FormatException>(() => generator.Generate(path, SubjectType.PassData, data, this.systemSetting));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void ReportPrintsEveryPartThroughThePrinter()
        {
            var data = new ListDataCreator().Create(this.systemSetting, this.daily, this.dataDirectory);
            // Builds one PrintDocument covering every part of the report.
            var document = new PrintDocumentGenerator().Generate(data, this.systemSetting);
            // PreviewPrintController renders the pages in memory, so no printer has to be present.
            var controller = new PreviewPrintController();
            document.PrintController = controller;

            document.Print();

            // At least three pages are expected, matching at least one page for each of the list
            // and the two summaries.
            Assert.True(controller.GetPreviewPageInfo().Length >= 3);
        }

        [Fact]
        public void DocumentControllerWritesOnlySwitchedOnMediaAndKeepsExistingFiles()
        {
            Directory.CreateDirectory(Path.Combine(this.reportDirectory, "OUTPUT"));
            var controller = new DocumentController(this.systemSetting, this.dataDirectory);
            var existing = Path.Combine(this.reportDirectory, "20240105.csv");
            // This pre-existing CSV marked "kept" shows whether Output overwrites when its last
            // argument is false.
            File.WriteAllText(existing, "kept");

            controller.Output(MediaType.Pdf, this.reportDirectory, new[] { this.daily }, false);
            controller.Output(MediaType.Csv, this.reportDirectory, new[] { this.daily }, false);
            controller.Output(MediaType.Excel, this.reportDirectory, new[] { this.daily }, false);

            // daily PDFs are off in the default output switches
            Assert.Empty(Directory.GetFiles(this.reportDirectory, "*.pdf"));
            // With overwrite false, the existing CSV is left as it was.
            Assert.Equal("kept", File.ReadAllText(existing));
            // No xlsx existed before, so it is written even with overwrite false.
            Assert.True(File.Exists(Path.Combine(this.reportDirectory, "20240105.xlsx")));

            // With overwrite true, the CSV is replaced by a real report that holds the building
            // name.
            controller.Output(MediaType.Csv, this.reportDirectory, new[] { this.daily }, true);
            Assert.Contains("Main Building", File.ReadAllText(existing));
        }
    }
}
