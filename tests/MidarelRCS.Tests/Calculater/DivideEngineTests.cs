using System;
using System.IO;
using System.Linq;
using Midarel.RCS.Manager;
using Midarel.RCS.Properties;
using Xunit;

namespace MidarelRCS.Tests.Calculater
{
    public class DivideEngineTests
    {
        private const float Tolerance = 0.01f;

        /// <summary>
        /// By capacity: factor = fan motor × fan conversion + HP × 0.75 × compressor conversion, the
        /// compressor conversion divided by the unit's rating. In-hours / out-of-hours factors:
        /// unit 1 = 0.1×60 + 4×0.75×50 = 156 / 0.1×40 + 4×0.75×30 = 94;
        /// unit 2 = 0.2×120 + 8×0.75×(100/2) = 324 / 0.2×80 + 8×0.75×(40/2) = 136;
        /// unit 3 = 0.1×100 + 2×0.75×80 = 130 / 0 (no out-of-hours run time).
        /// Meter 1 (units 1, 2): 2840 pulses × 0.5 = 1420 kWh over factors 710, so 2 × each factor;
        /// meter 2 (unit 3 alone): 390 × 0.5 = 195 kWh, all in hours.
        /// </summary>
        [Fact]
        public void DividesTheMeteredEnergyAmongUnitsAndTenantsByCapacity()
        {
            using (var set = new DivideDataSet().Write())
            {
                var engine = new DivideEngine(set.Folder);

                var power = engine.Run(withoutPulseCounter: false);
                var ratio = engine.Run(withoutPulseCounter: true);

                Assert.Equal(new[] { 1, 2, 3 }, power.Select(r => r.No).ToArray());
                Assert.Equal(new[] { 1, 1, 2 }, power.Select(r => r.TenantNo).ToArray());
                Assert.Equal(new[] { 312f, 648f, 195f }, power.Select(r => r.InTimePower).ToArray(), new FloatComparer());
                Assert.Equal(new[] { 188f, 272f, 0f }, power.Select(r => r.OutTimePower).ToArray(), new FloatComparer());
                Assert.Equal(1420f, power.Where(r => r.TenantNo == 1).Sum(r => r.TotalTimePower), Tolerance);
                Assert.Equal(195f, power.Where(r => r.TenantNo == 2).Sum(r => r.TotalTimePower), Tolerance);
                Assert.Equal(new[] { 100f, 200f, 100f }, power.Select(r => r.TotalOperationTime).ToArray());

                // The run without the pulse counter gives 008 the same units with their factors.
                Assert.Equal(power.Select(r => r.No), ratio.Select(r => r.No));
                Assert.Equal(new[] { 156f, 324f, 130f }, ratio.Select(r => r.SubItem.InTimeTotal).ToArray(), new FloatComparer());
                Assert.Equal(new[] { 94f, 136f, 0f }, ratio.Select(r => r.SubItem.OutTimeTotal).ToArray(), new FloatComparer());
            }
        }

        /// <summary>
        /// An apportioning definition whose first row has no key is read from its second row.
        /// </summary>
        [Fact]
        public void AnApportioningDefinitionWhoseFirstRowHasNoKeyIsReadFromTheSecondRow()
        {
            using (var set = new DivideDataSet())
            {
                set.Definitions["ANBUN.DEF"] = ",1,0.75\n2,2,0.5\n";
                set.Write();

                var engine = new DivideEngine(set.Folder);

                Assert.Equal(2, engine.Parameter.OUT_MODE);
                Assert.Equal(0.5f, engine.Parameter.COMP_2_KW);
            }
        }

        /// <summary>
        /// By operation time: factor = HP × 0.75 × run time (ratings do not apply):
        /// unit 1 = 180 / 120, unit 2 = 720 / 480 (meter 1: sum 1500 shares 1420 kWh); unit 3 alone on
        /// meter 2 takes its 195 kWh.
        /// </summary>
        [Fact]
        public void OperationTimeMethodDividesByHorsePowerTimesRunTime()
        {
            using (var set = new DivideDataSet().Write())
            {
                var power = new DivideEngine(set.Folder, anbunMode: 2).Run(withoutPulseCounter: false);

                const float share = 1420f / 1500f;
                Assert.Equal(new[] { 180 * share, 720 * share, 195f }, power.Select(r => r.InTimePower).ToArray(), new FloatComparer());
                Assert.Equal(new[] { 120 * share, 480 * share, 0f }, power.Select(r => r.OutTimePower).ToArray(), new FloatComparer());
            }
        }

        [Fact]
        public void ADefinitionWithTheWrongColumnCountStopsTheLoad()
        {
            using (var set = new DivideDataSet())
            {
                // Line 3 (comments count) of the AC map has 10 columns instead of 11.
                set.Definitions["AC_MAP.DEF"] = "; AC map\n1,1,1,1,1,1,1,1,1,0,0\n2,1,1,1,2,1,1,1,1,0\n3,1,1,1,3,1,1,2,1,0,0\n";
                set.Write();
                var error = Assert.Throws<ReportFileReadinException>(() => new DivideEngine(set.Folder));
                Assert.Equal("AC_MAP.DEF", error.File);
                Assert.Equal(3, error.Line);
                Assert.StartsWith(ReportsResources.ReportsResources_SettingLoadError, error.Message);
            }

            using (var set = new DivideDataSet())
            {
                // The divide-mode file feeds the parameters directly: any other column count aborts.
                set.Definitions["ANBUN.DEF"] = "1,1\n";
                set.Write();
                var error = Assert.Throws<ApplicationException>(() => new DivideEngine(set.Folder));
                Assert.False(string.IsNullOrEmpty(ReportsResources.ReportsResources_AnbunDef_ColumnCount_Different));
                Assert.Equal(ReportsResources.ReportsResources_AnbunDef_ColumnCount_Different, error.Message);
            }
        }

        [Fact]
        public void AMissingDefinitionOrReportFileStopsTheDivision()
        {
            using (var set = new DivideDataSet())
            {
                set.Definitions.Remove("AC_NAME.DEF");
                set.Write();
                var error = Assert.Throws<FileNotFoundException>(() => new DivideEngine(set.Folder));
                Assert.EndsWith("AC_NAME.DEF", error.FileName);
            }

            using (var set = new DivideDataSet().Write())
            {
                var engine = new DivideEngine(set.Folder);
                File.Delete(Path.Combine(set.Folder, "KIOKU", DivideDataSet.Month + ".WHM"));
                var error = Assert.Throws<ReportFileReadinException>(() => engine.Run(withoutPulseCounter: false));
                Assert.Equal(DivideDataSet.Month + ".WHM", error.File);
            }
        }

        private sealed class FloatComparer : System.Collections.Generic.IEqualityComparer<float>
        {
            public bool Equals(float x, float y) => Math.Abs(x - y) < Tolerance;
            public int GetHashCode(float obj) => 0;
        }
    }
}
