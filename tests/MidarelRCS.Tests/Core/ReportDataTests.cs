/*
 * Builds a small data folder of DEF name files and DIVIDE result files for one day, 2024-01-05. It
 * then checks the daily list and summary that ListDataCreator and SummaryDataCreator compute from
 * that folder. The constructor sets DomainContext.DefaultSetting's path formats so the creators
 * find the DIVIDE files written here. The same fixture is shared by every test, and
 * CreateDailyList is the one entry into the creators. Each test gets a fresh folder, so a test
 * that deletes files cannot affect another.
 */
using System;
using System.IO;
using System.Linq;
using Midarel.RCS;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Preferences;
using Xunit;

namespace MidarelRCS.Tests.Core
{
    [Collection("Core")]
    public class ReportDataTests
    {
        private readonly string dataDirectory;
        private readonly SystemSetting systemSetting;

        public ReportDataTests()
        {
            CoreTestEnvironment.Root.ToString();
            // DomainContext is shared state; setting it here gives the creators the DIVIDE file
            // formats matching the 20240105.div name used below.
            DomainContext.DefaultSetting = new DefaultSetting
            {
                DivideResultPathFormat = Path.Combine("DIVIDE", "{0}.div"),
                DivideResultMonthlyPathFormat = Path.Combine("DIVIDE", "M{0}.div"),
                OperationTimeHourFormat = "{0:0.0}",
            };
            this.dataDirectory = CoreTestEnvironment.NewFolder();
            this.systemSetting = new SystemSetting { Name = "Tower A" };

            // unit 1: line 1, floor 1, tenant 1; unit 2: line 1, floor 2, tenant 2
            Write(Path.Combine("DEF", "AC_MAP.DEF"), "; map", "1,0,0,1,1,0,1,1,1,0,0", "2,0,0,1,2,0,2,2,1,0,0");
            Write(Path.Combine("DEF", "FLOOR_NAME.DEF"), "1,1F,0", "2,2F,0");
            Write(Path.Combine("DEF", "TENANT_NAME.DEF"), "1,Shop A,0", "2,Shop B,0");
            Write("BUILD_NAME.DEF", "; building", "Main Building");
            // result of the day and of the day's meter reading No. 1 (I,ac,tenant,time,energy,factor,heater, then in-time and out-time)
            Write(Path.Combine("DIVIDE", "20240105.div"),
                "I,1,1,90,15,1,1,60,10,1,1,30,5,1,1",
                "I,2,2,120,20,1,1,120,20,1,1,0,0,1,1",
                "M,1,3,2,1");
            // Second file for the same day. Its energies add to unit 1: in-time 10+2=12, out-time
            // 5+1=6, total 15+3=18. In-time operation time becomes 60+30=90 minutes.
            Write(Path.Combine("DIVIDE", "20240105_01.div"), "I,1,1,30,3,1,1,30,2,1,1,0,1,1,1");
        }

        private void Write(string relativePath, params string[] lines)
        {
            var path = Path.Combine(this.dataDirectory, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }

        private IListData CreateDailyList()
        {
            // Condition for the single day 2024-01-05, matching the file names written in the
            // constructor.
            var condition = OutputConditionFactory.CreateDailyCondition(new DateTime(2024, 1, 5));
            return new ListDataCreator().Create(this.systemSetting, condition, this.dataDirectory);
        }

        [Fact]
        public void ListDataSumsTheDaysResultFilesPerUnitWithTheirNames()
        {
            var list = CreateDailyList();

            var items = list.Items.ToList();
            // Items come out ordered by unit No., 1 then 2.
            Assert.Equal(new[] { 1, 2 }, items.Select(i => i.No));
            var first = items[0];
            Assert.Equal("1F", first.FloorName);
            Assert.Equal("Shop A", first.TenantName);
            Assert.Equal(1, first.LineNo);
            Assert.Equal(12f, first.InTimeElectricEnergy);
            Assert.Equal(6f, first.OutTimeElectricEnergy);
            Assert.Equal(18f, first.ElectricEnergy);
            Assert.Equal(TimeSpan.FromMinutes(90), first.InTimeOperationTimeRaw);
            // Ratio is a unit's share of the day's total in percent. Unit 1 has 18 of 38 (18 +
            // 20), so about 47.37.
            Assert.Equal(18f / 38f * 100f, first.Ratio.Value, 3);
            Assert.Equal(38f, list.Total.ElectricEnergy);
            Assert.Equal(100f, list.Total.Ratio.Value, 3);
            Assert.Equal("Main Building", list.BuildingName);
            Assert.Equal(3f, list.Meter.OutCrankEnergy);
        }

        [Fact]
        public void SummaryGroupsTheListByItsClassification()
        {
            var list = CreateDailyList();

            // Classification 1 groups by floor name with tenant name as the second key. Each unit
            // here has its own floor, so the groups keep the per-unit energies 18 and 20.
            var byFloor = new SummaryDataCreator().Create(list, this.systemSetting, 1).Items.ToList();
            Assert.Equal(new[] { "1F", "2F" }, byFloor.Select(i => i.GroupKey1));
            Assert.Equal(new[] { "Shop A", "Shop B" }, byFloor.Select(i => i.GroupKey2));
            Assert.Equal(new float?[] { 18f, 20f }, byFloor.Select(i => i.ElectricEnergy));

            // An unsupported classification, 3 here, is refused with ArgumentException instead of
            // an empty summary.
            Assert.Throws<ArgumentException>(() => new SummaryDataCreator().Create(list, this.systemSetting, 3));
        }

        [Fact]
        public void ADayWithoutAResultFileGivesNoItems()
        {
            // A day with no reports is not divided (a month with missing days is still reported).
            File.Delete(Path.Combine(this.dataDirectory, "DIVIDE", "20240105.div"));
            // Both the day's file and its _01 meter reading file are removed, so nothing for the
            // day remains.
            File.Delete(Path.Combine(this.dataDirectory, "DIVIDE", "20240105_01.div"));

            var list = CreateDailyList();

            Assert.Empty(list.Items.ToList());
        }
    }
}
