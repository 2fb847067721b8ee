using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Midarel;
using Midarel.RCS;
using Midarel.RCS.Calculater;
using Midarel.RCS.Entity;
using Midarel.RCS.Manager;

namespace MidarelRCS.Tests.Calculater
{
    /// <summary>
    /// A system data folder in a temporary directory: the definitions in DEF/*.DEF and one month of
    /// reports in KIOKU/M_202401.RPT|WHM|HET, in the controller's CSV formats (';' starts a comment).
    /// Three air conditioners of the custom type: units 1 and 2 (tenant 1) on line 1 and power meter 1,
    /// unit 3 (tenant 2) on line 2 and meter 2; unit 2 has a compressor rating of 2.
    /// </summary>
    internal sealed class DivideDataSet : IDisposable
    {
        public const string Month = "M_202401";

        public string Folder { get; }

        /// <summary>File name in DEF → content; tests change or remove entries before <see cref="Write"/>.</summary>
        public Dictionary<string, string> Definitions { get; } = new Dictionary<string, string>
        {
            ["BUILD_NAME.DEF"] = "; building name\nTest Building\n",
            ["FLOOR_NAME.DEF"] = "; No,name,-\n1,1F,0\n",
            ["TENANT_NAME.DEF"] = "1,Tenant A,0\n2,Tenant B,0\n",
            ["AREA_NAME.DEF"] = "1,Office,0\n",
            ["AC_NAME.DEF"] = "1,AC-1,0\n2,AC-2,0\n3,AC-3,0\n",
            // No,server,interface,line,indoor address,unit type(1=custom),floor,tenant,area,door lock,fire alarm
            ["AC_MAP.DEF"] = "; AC map\n1,1,1,1,1,1,1,1,1,0,0\n2,1,1,1,2,1,1,1,1,0,0\n3,1,1,2,3,1,1,2,1,0,0\n",
            ["AC_GROUP.DEF"] = "1,1,1,1,1,1,1,0,1\n2,1,1,1,2,1,1,0,1\n3,1,1,2,3,1,1,0,2\n",
            ["OUT_GROUP.DEF"] = "1,1,1,1,1,1\n",
            // meter,device,channel,pulse constant
            ["WHM_CH.DEF"] = "1,DEV01,1,0.5\n2,DEV01,2,0.5\n",
            // No,meter,group indoor HP,fan motor,indoor heater,group outdoor heater,IF indoor,outdoor HP,outdoor heater,IF indoor group,IF outdoor group,IF outdoor unit
            ["WHM_MAP.DEF"] = "1,1,0,0.1,0,0,0,4,0,0,0,0\n2,1,0,0.2,0,0,0,8,0,0,0,0\n3,2,0,0.1,0,0,0,2,0,0,0,0\n",
            // No,meter,unit type(0=by line),outdoor No,server,interface,line,outdoor address,compressor line,outdoor unit No,heater 1-3,custom heater
            ["WHM_OUT_MAP.DEF"] = "1,1,0,1,1,1,1,1,0,1,0,0,0,0\n2,2,0,2,1,1,2,1,0,2,0,0,0,0\n",
            ["ANBUN_NAME.DEF"] = "1,Tenant A,1\n2,Tenant B,2\n",
            ["ANBUN_MAP.DEF"] = "1,1\n2,2\n",
            ["ANBUN_IN_NUM.DEF"] = "1,0,1\n2,0,1\n3,0,1\n",
            // No,unit type,rating A(compressor),rating B(fan),rating C
            ["ANBUN_IN_RATED.DEF"] = "1,1,1,1,1\n2,1,2,1,1\n3,1,1,1,1\n",
            // divide mode,outdoor mode,compressor kW per HP
            ["ANBUN.DEF"] = "1,1,0.75\n",
        };

        /// <summary>
        /// RPT rows: No,tenant,stops,run,in-run,in-comp,in-fan,in-indoor heater,in-outdoor heater,
        /// out-run,out-comp,out-fan,out-indoor heater,out-outdoor heater. Unit 3 has no out-of-hours
        /// run time, so its out-of-hours compressor and fan values must be ignored.
        /// </summary>
        public string Rpt { get; set; } =
            "2024/01/01\n2024/01/31\n1\n31\n" +
            "1,1,0,100,60,50,60,0,0,40,30,40,0,0\n" +
            "2,1,0,200,120,100,120,0,0,80,40,80,0,0\n" +
            "3,2,0,100,100,80,100,0,0,0,10,10,0,0\n";

        /// <summary>WHM rows: meter,pulses. Meter 1: 2840 × 0.5 = 1420 kWh; meter 2: 390 × 0.5 = 195 kWh.</summary>
        public string Whm { get; set; } = "2024/01/01\n2024/01/31\n1\n31\n1,2840\n2,390\n";

        public string Het { get; set; } = "2024/01/01\n2024/01/31\n1\n31\n1,0,0,0,0,0,0\n";

        public DivideDataSet()
        {
            Folder = Path.Combine(Path.GetTempPath(), "divide-" + Guid.NewGuid().ToString("N"));
        }

        public DivideDataSet Write()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "DEF"));
            Directory.CreateDirectory(Path.Combine(Folder, "KIOKU"));
            foreach (var def in Definitions)
            {
                WriteFile(Path.Combine("DEF", def.Key), def.Value);
            }
            WriteFile(Path.Combine("KIOKU", Month + ".RPT"), Rpt);
            WriteFile(Path.Combine("KIOKU", Month + ".WHM"), Whm);
            WriteFile(Path.Combine("KIOKU", Month + ".HET"), Het);
            return this;
        }

        private void WriteFile(string relative, string content)
        {
            File.WriteAllText(Path.Combine(Folder, relative), content.Replace("\n", "\r\n"), new UTF8Encoding(false));
        }

        public void Dispose()
        {
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Drives the 009 engine the way 008's DivideCalculater does: the same parameter set, LoadSetting,
    /// the report files through ReportFileManager, then Execute with and without the pulse counter.
    /// </summary>
    internal sealed class DivideEngine
    {
        public Parameter Parameter { get; }
        public CalculateDataEntity Data { get; } = new CalculateDataEntity();
        private readonly AnbunClient _client;
        private readonly string _folder;

        public DivideEngine(string folder, int anbunMode = 1)
        {
            _folder = folder;
            Parameter = new Parameter
            {
                GET_PLS = false,
                SUM_PLS = 1,
                LANGE_SET = 1,
                PLS_CONST = 0.5m,
                IN_EL_TANKA = 1,
                OUT_EL_TANKA = 1,
                CHARGE_FRACTION = 1,
                READ_PATH = folder,
                TimeCalculationMethod = TimeCalculationMethod.Average,
            };
            for (var i = 0; i < Parameter.HOKOKU_KIND.Length; i++) Parameter.HOKOKU_KIND[i] = true;
            Parameter.ALL_VISIBLE = true;
            for (var i = 0; i < 4; i++) Parameter.NO_USE_PULSECOUNTER_SETTING[i] = 1;
            Parameter.USE_DAILY_MODE = 1;
            Parameter.UNTEN_TIME_ONLY = false;
            Parameter.OPERATION_HOURS_DIV_RATED = true;
            Parameter.OPERATION_HOURS_DIV_UNIT = true;
            Parameter.OUT_MODE = 3;
            Parameter.OUT_AIR_VISIBLE = 109;
            Parameter.DEBUGMODE = false;
            Parameter.IsHourUnit = false;
            Parameter.OperationHourCorrect = 1;

            _client = new ClientFactory().CreateClient(false, Parameter, Data);
            _client.LoadSetting(SystemTypes.Normal, ServerTypes.Standard, false);

            // PowerMeterCalculation.Individual and the divide method, set after loading as 008 does.
            Parameter.SUM_PLS = 1;
            Parameter.NO_USE_PULSECOUNTER = false;
            Parameter.ANBUN_MODE = anbunMode;
        }

        /// <summary>One pass of 008's CreateDivideSource: reload the reports, run, take the results.</summary>
        public List<ResultEntity> Run(bool withoutPulseCounter)
        {
            Data.SumAnbun.SumAnbunTotalCollection.Clear();
            Data.SumAnbun.SumAnbunDataCollection.Clear();
            Data.RatioAnbunCollection.Clear();
            Data.OutCrank.RatioAllCollection.Clear();
            Data.OutCrank.HeaterCollection.Clear();
            Data.OutCrank.MetorCollection.Clear();
            Data.RptFile.Clear();
            Data.HetFile.Clear();
            Data.WhmFile.Clear();

            var kioku = Path.Combine(_folder, "KIOKU");
            var reader = new ReportFileManager(Data) { WorkDirectory = _folder, MonthlyReportFile = DivideDataSet.Month };
            reader.Read(kioku, DivideDataSet.Month + ".RPT", Midarel.RCS.FileInfo.Rpt.FieldCount);
            reader.Read(kioku, DivideDataSet.Month + ".WHM", Midarel.RCS.FileInfo.Whm.FieldCount);
            reader.Read(kioku, DivideDataSet.Month + ".HET", Midarel.RCS.FileInfo.Het.FieldCount);

            Parameter.NO_USE_PULSECOUNTER = withoutPulseCounter;
            _client.Execute();

            var results = Data.ResultCollection.ToList();
            Data.ResultCollection.Clear();
            return results;
        }
    }
}
