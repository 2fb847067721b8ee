/*
 * Computes the divided (按分) results for the indoor units and meters from the report files in a
 * work directory. It drives one AnbunClient over a shared CalculateDataEntity and a shared
 * Parameter object. The constructor fills the parameter defaults. Each Calculate call loads the
 * definition file once, re-applies the meter and divide settings, and then runs the client twice
 * over freshly loaded report files: first with the pulse counter for energy, then without it for
 * ratio factors. The two passes are joined on AC number and tenant number, and the meter results
 * come from the first pass. The client, the data entity and both builders are reused, so all calls
 * on one instance share that state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Midarel.RCS.Calculater;
using Midarel.RCS.Entity;
using Midarel.RCS.Extensions;
using Midarel.RCS.Manager;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.Properties;

namespace Midarel.RCS.Models.Calculater
{
    /// <summary>
    /// 日報ファイルから室内機を明細や計器ごとに按分集計した結果を取得します。
    /// </summary>
    public class DivideCalculater
    {
        private SystemSetting systemSetting;

        /// <summary>集計対象のシステム設定を取得します。</summary>
        public SystemSetting SystemSetting
        {
            get { return systemSetting; }
        }

        /// <summary>集計対象件システム名を取得します。</summary>
        public string SystemName
        {
            get { return SystemSetting.Name; }
        }

        /// <summary>集計対象のシステム種別を取得します。</summary>
        public SystemTypes SystemType
        {
            get { return SystemSetting.SystemType; }
        }

        /// <summary>集計対象のサーバー種別を取得します。</summary>
        public ServerTypes ServerType
        {
            get { return SystemSetting.ServerType; }
        }

        private string _workDirectory;

        /// <summary>
        /// 集計対象が格納されている作業フォルダを取得または設定します。
        /// </summary>
        public string WorkDirectory
        {
            get { return _workDirectory; }
            set
            {
                _workDirectory = value;
                // Keeps READ_PATH, which LoadReportFile reads, in step with the property. The
                // constructor sets READ_PATH directly but leaves _workDirectory unset, so the
                // getter returns null until this setter runs.
                _parameter.READ_PATH = _workDirectory;
            }
        }

        /// <summary>
        /// 電力量計の計算方法を設定します。
        /// </summary>
        public PowerMeterCalculation Type
        {
            set
            {
                // Individual maps to SUM_PLS 1 and Summary to 2. Any other enum value leaves the
                // earlier settings unchanged. The NO_USE_PULSECOUNTER set here is overwritten by
                // CreateDivideSource before each Execute.
                switch (value)
                {
                    case PowerMeterCalculation.Individual:
                        _parameter.SUM_PLS = 1;
                        _parameter.NO_USE_PULSECOUNTER = false;
                        break;
                    case PowerMeterCalculation.Summary:
                        _parameter.SUM_PLS = 2;
                        _parameter.NO_USE_PULSECOUNTER = false;
                        break;
                }
            }
        }

        /// <summary>
        /// 按分集計方法を設定します。
        /// </summary>
        public DivideMethod Method
        {
            set
            {
                // Capacity maps to ANBUN_MODE 1 and OperationTime to 2. Any other value keeps the
                // previous mode, which is unset by the constructor.
                switch (value)
                {
                    case DivideMethod.Capacity:
                        _parameter.ANBUN_MODE = 1;
                        break;
                    case DivideMethod.OperationTime:
                        _parameter.ANBUN_MODE = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// デバッグモードの有無を設定します。
        /// </summary>
        public bool DebugMode
        {
            get { return _parameter.DEBUGMODE; }
            set { _parameter.DEBUGMODE = value; }
        }

        /// <summary>
        /// This is the same object that LoadDefFile passes to the client, and the property setters
        /// and CreateDivideSource write into it between runs.
        /// </summary>
        private Midarel.RCS.Entity.Parameter _parameter;

        /// <summary>
        /// 集計処理の経過を通知するイベントを設定します。
        /// </summary>
        public event EventHandler<DivideCalculationEventArgs> Calculation
        {
            add { _calculation += value; }
            remove { _calculation -= value; }
        }

        /// <summary>
        /// Created in LoadDefFile, so it is null until the first Calculate call.
        /// </summary>
        private AnbunClient _mrcCalculate;

        /// <summary>
        /// 集計処理の初期値で <see cref="DivideCalculater"/> クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="workDirectory">集計対象が格納された作業ディレクトリの絶対パス。</param>
        /// <param name="systemSetting">集計対象のシステム設定。</param>
       
        public DivideCalculater(string workDirectory, SystemSetting systemSetting)
        {
            this.systemSetting = systemSetting;

            // GET_PLS is derived from the system type, and the pulse constant is converted to
            // decimal. The other numeric fields are fixed at 1 regardless of the setting.
            _parameter = new Midarel.RCS.Entity.Parameter
            {
                GET_PLS = SystemTypesExtensions.UsePulseByUnit(this.systemSetting.SystemType),
                SUM_PLS = 1,
                LANGE_SET = 1,
                PLS_CONST = (decimal)this.systemSetting.Divide.PulseConstant,
                IN_EL_TANKA = 1,
                OUT_EL_TANKA = 1,
                CHARGE_FRACTION = 1,
                READ_PATH = workDirectory,

                TimeCalculationMethod = systemSetting.OperationTime.CalculationMethod,
            };

            // Sets every element of HOKOKU_KIND to true, whatever the array's length.
            for (var i = 0; i <= _parameter.HOKOKU_KIND.Length - 1; i++)
            {
                _parameter.HOKOKU_KIND[i] = true;
            }

            _parameter.ALL_VISIBLE = true;

            // Writes the first four slots of NO_USE_PULSECOUNTER_SETTING. The array must have at
            // least four elements, or this throws IndexOutOfRangeException.
            _parameter.NO_USE_PULSECOUNTER_SETTING[0] = 1;
            _parameter.NO_USE_PULSECOUNTER_SETTING[1] = 1;
            _parameter.NO_USE_PULSECOUNTER_SETTING[2] = 1;
            _parameter.NO_USE_PULSECOUNTER_SETTING[3] = 1;

            _parameter.USE_DAILY_MODE = 1;
            _parameter.UNTEN_TIME_ONLY = false;
            _parameter.OPERATION_HOURS_DIV_RATED = true;
            _parameter.OPERATION_HOURS_DIV_UNIT = true;
            _parameter.OUT_MODE = 3;
            _parameter.OUT_AIR_VISIBLE = 109;
            // Starts from the domain's HiddenMode. The DebugMode property can change it
            // afterwards.
            _parameter.DEBUGMODE = DomainContext.Parameter.HiddenMode;
            _parameter.IsHourUnit = false;
            _parameter.OperationHourCorrect = DomainContext.DefaultSetting.OperationHourCorrect;

            // Each builder is created once and cleared before each result it builds, so Build must
            // run before the next Clear.
            indoorBuilder = new IndoorDivideResult.Builder();
            meterBuilder = new MeterDivideResult.Builder();
        }

        /// <summary>
        /// 指定したファイル名から按分計算を実行し、按分集計結果を取得します。
        /// </summary>
        /// <param name="fileNameWithoutExtension">拡張子を省略した集計対象のファイル名。</param>
        /// <returns>室内機別および計器別の按分集計結果。</returns>
        public DivideResult Calculate(string fileNameWithoutExtension)
        {
            // PrepareCalculation runs on every call. It re-applies Type and Method from
            // systemSetting, so any values assigned earlier through those setters are overwritten
            // before the calculation.
            PrepareCalculation();
            return CreateResults(fileNameWithoutExtension);
        }


        private void PrepareCalculation()
        {
            LoadDefFile();
            Type = systemSetting.Divide.PowerMeter;
            Method = systemSetting.Divide.Method;
         }
        
        private bool defFileLoaded;

        private void LoadDefFile()
        {
            // The flag is set before the client is created. If creation or LoadSetting throws, a
            // later call does not retry the load.
            if(defFileLoaded) { return; }
            defFileLoaded = true;

            _data = new CalculateDataEntity();
            var factory = new ClientFactory();
            _mrcCalculate = factory.CreateClient(false, _parameter, _data);

            // Routes the client's file-load and divide-log events to the logger at debug and
            // verbose level, tagged with the system name.
            _mrcCalculate.FileLoad += (s, e) => Logger.Debug(EventType.DebugLoadFile, SystemName, e.FileName);
            _mrcCalculate.AnbunLogAdded += (s, e) => Logger.Verbose(EventType.DebugDivideCalculation, SystemName, e.Log.Comment, e.Log.Remarks);

            _mrcCalculate.LoadSetting(SystemType, ServerType, false);
        }

        private void LoadReportFile(string fileNameWithoutExtension)
        {
            var spec = new DivideTargetableSpecification();
            // Fails fast with FileNotFoundException when the work directory lacks the report file
            // set for this name. The specification also takes into account whether the system is
            // operation-time only.
            if (!spec.IsReady(_parameter.READ_PATH, fileNameWithoutExtension, systemSetting.IsOnlyOperationTime))
            {
                throw new FileNotFoundException(string.Format(CoreResources.CoreResources_ReportFileSet_Incompleted, fileNameWithoutExtension));
            }

            // The reader fills _data, which was cleared just before. The RPT file is always read,
            // and the WHM and HET files are read only when their paths are non-blank.
            var reader = new ReportFileManager(_data) { WorkDirectory = _parameter.READ_PATH, MonthlyReportFile = fileNameWithoutExtension };
            var target = spec.GetReportFiles(reader.WorkDirectory, fileNameWithoutExtension);
            reader.Read(Path.GetDirectoryName(target.Rpt), Path.GetFileName(target.Rpt), FileInfo.Rpt.FieldCount);
            if (SystemType.IsTouchScreenSeries())
            {
                // Only for touch-screen series systems on the AdamsIIIFor or AdamsIVFor server.
                // RPT records that satisfy IgnoreRptRecordSpecification are removed right after
                // the RPT read, before WHM and HET are loaded.
                if(ServerType == ServerTypes.AdamsIIIFor || ServerType == ServerTypes.AdamsIVFor)
                {
                    _data.RptFile.RemoveIf(r => IgnoreRptRecordSpecification.IsSatisfied(r, _data));
                }
            }
            if(!string.IsNullOrWhiteSpace(target.Whm))
            {
                reader.Read(Path.GetDirectoryName(target.Whm), Path.GetFileName(target.Whm), FileInfo.Whm.FieldCount);
            }
            if(!string.IsNullOrWhiteSpace(target.Het))
            {
                reader.Read(Path.GetDirectoryName(target.Het), Path.GetFileName(target.Het), FileInfo.Het.FieldCount);
            }
        }


        private IndoorDivideResult.Builder indoorBuilder;
        private MeterDivideResult.Builder meterBuilder;

        private DivideResult CreateResults(string fileNameWithoutExtension)
        {
            // First pass, with the pulse counter in use, yields the electric-energy figures.
            var powerSource  = CreateDivideSource(fileNameWithoutExtension);
            var powerResults = CreateIndoorDivideResult(powerSource, false);

            // Snapshots the meter collection now, because the second pass's ClearCalculateResult
            // empties MetorCollection.
            var meterResults = _data.OutCrank.MetorCollection.ToList();

            // Second pass, without the pulse counter, yields the ratio factors.
            var ratioSource  = CreateDivideSource(fileNameWithoutExtension, true);
            var ratioResults = CreateIndoorDivideResult(ratioSource, true);

            // Equal counts do not ensure a one-to-one match. For example, keys (1,A),(2,A) against
            // (1,A),(1,A) pass this check, yet the join yields two rows for (1,A) and none for
            // (2,A).
            if(powerResults.Count != ratioResults.Count)
            {
                throw new ArgumentException("電力量の計算結果と比率の計算結果の件数が一致していません。");
            }

            // This is a deferred cross join filtered on both keys. A key that is missing from
            // either side is dropped, and a duplicated key yields one row per match.
            // DivideResult's constructor runs the query once.
            var indoors = from power in powerResults
                          from ratio in ratioResults
                          where (power.AcNo == ratio.AcNo) && (power.TenantNo == ratio.TenantNo)
                          select MergeResult(power, ratio);

            // Lazy iterator, materialized by DivideResult's constructor.
            var meters = CreateMeterDivideResult(meterResults);
            return new DivideResult(indoors, meters);
        }

        private IList<ResultEntity> CreateDivideSource(string fileNameWithoutExtension, bool withoutPulseCounter=false)
        {
            // Every pass starts from emptied collections and report data loaded again, because
            // Execute works only on what is in _data.
            ClearCalculateResult();
            LoadReportFile(fileNameWithoutExtension);
            // Hold is applied to _data before Execute and Release after it. If Execute throws,
            // Release does not run.
            var placeholder = new DefinitionPlaceHolder();
            placeholder.Hold(_data);

            // Overrides the value set by the Type setter, choosing the pass: false for energy,
            // true for ratio.
            _parameter.NO_USE_PULSECOUNTER = withoutPulseCounter;
            _mrcCalculate.Execute();

            placeholder.Release(_data);

            // Copies the results out and then empties the client's collection, so the next pass
            // starts empty and the returned list is unaffected by the Clear.
            var source = new List<ResultEntity>(_data.ResultCollection);
            _data.ResultCollection.Clear();

            return source;
        }

        private IList<IndoorDivideResult> CreateIndoorDivideResult(IEnumerable<ResultEntity> source, bool withoutPulseCounter)
        {
            // The flag picks the mapping. The energy pass fills the energy fields, and the ratio
            // pass fills the factor fields.
            return source.Select(r => withoutPulseCounter ? CreateRatioResult(r) : CreatePowerResult(r)).ToList();
        }

        /// <summary>
        /// Copies the total, in-time and out-time operation times and energies. The factor fields
        /// keep whatever the cleared builder holds.
        /// </summary>
        private IndoorDivideResult CreatePowerResult(ResultEntity intermediate)
        {
            indoorBuilder.Clear();
            indoorBuilder.AcNo = intermediate.No;
            indoorBuilder.TenantNo = intermediate.TenantNo;
            indoorBuilder.OperationTime = intermediate.TotalOperationTime;
            indoorBuilder.ElectricEnergy = intermediate.TotalTimePower;
            indoorBuilder.InTimeOperationTime = intermediate.InTimeOperationTime;
            indoorBuilder.InTimeElectricEnergy = intermediate.InTimePower;
            indoorBuilder.OutTimeOperationTime = intermediate.OutTimeOperationTime;
            indoorBuilder.OutTimeElectricEnergy = intermediate.OutTimePower;
            return indoorBuilder.Build();
        }

        /// <summary>
        /// Each factor is the in-time part plus the out-time part. For example, InTimeTotal 3 and
        /// OutTimeTotal 2 give Factor 5. The heater factors are built the same way from
        /// CalculateData4.
        /// </summary>
        private IndoorDivideResult CreateRatioResult(ResultEntity intermediate)
        {
            indoorBuilder.Clear();
            indoorBuilder.AcNo = intermediate.No;
            indoorBuilder.TenantNo = intermediate.TenantNo;
            indoorBuilder.OperationTime = intermediate.TotalOperationTime;
            indoorBuilder.Factor = intermediate.SubItem.InTimeTotal + intermediate.SubItem.OutTimeTotal;
            indoorBuilder.HeaterFactor = intermediate.SubItem.InTimeCalculateData4 + intermediate.SubItem.OutTimeCalculateData4;
            indoorBuilder.InTimeOperationTime = intermediate.InTimeOperationTime;
            indoorBuilder.InTimeFactor = intermediate.SubItem.InTimeTotal;
            indoorBuilder.InTimeHeaterFactor = intermediate.SubItem.InTimeCalculateData4;
            indoorBuilder.OutTimeOperationTime = intermediate.OutTimeOperationTime;
            indoorBuilder.OutTimeFactor = intermediate.SubItem.OutTimeTotal;
            indoorBuilder.OutTimeHeaterFactor = intermediate.SubItem.OutTimeCalculateData4;
            return indoorBuilder.Build();
        }

        /// <summary>
        /// Energies come from the energy pass and factors from the ratio pass. Each operation time
        /// comes from the energy pass unless it is zero, in which case the ratio value is used: an
        /// energy-pass OperationTime of 0 with a ratio value of 12.5 gives 12.5.
        /// </summary>
        private IndoorDivideResult MergeResult(IndoorDivideResult meter, IndoorDivideResult ratio)
        {
            indoorBuilder.Clear();
            indoorBuilder.AcNo = meter.AcNo;
            indoorBuilder.TenantNo = meter.TenantNo;
            indoorBuilder.OperationTime = meter.OperationTime == 0 ? ratio.OperationTime : meter.OperationTime;
            indoorBuilder.ElectricEnergy = meter.ElectricEnergy;
            indoorBuilder.Factor = ratio.Factor;
            indoorBuilder.HeaterFactor = ratio.HeaterFactor;
            indoorBuilder.InTimeOperationTime = meter.InTimeOperationTime == 0 ? ratio.InTimeOperationTime : meter.InTimeOperationTime;
            indoorBuilder.InTimeElectricEnergy = meter.InTimeElectricEnergy;
            indoorBuilder.InTimeFactor = ratio.InTimeFactor;
            indoorBuilder.InTimeHeaterFactor = ratio.InTimeHeaterFactor;
            indoorBuilder.OutTimeOperationTime = meter.OutTimeOperationTime == 0 ? ratio.OutTimeOperationTime : meter.OutTimeOperationTime;
            indoorBuilder.OutTimeElectricEnergy = meter.OutTimeElectricEnergy;
            indoorBuilder.OutTimeFactor = ratio.OutTimeFactor;
            indoorBuilder.OutTimeHeaterFactor = ratio.OutTimeHeaterFactor;
            return indoorBuilder.Build();
        }

        private IEnumerable<MeterDivideResult> CreateMeterDivideResult(IEnumerable<OutCrankMetorEntity> outCrankCollection)
        {
            // Yields one result per out-crank meter, with the heater totals (all-time, in-time,
            // out-time) used as the out-crank energies.
            foreach (var outCrank in outCrankCollection)
            {
                meterBuilder.Clear();
                meterBuilder.No = outCrank.MetorNo;
                meterBuilder.OutCrankEnergy = outCrank.AllTimeHeaterTotal;
                meterBuilder.InTimeOutCrankEnergy = outCrank.InTimeHeaterTotal;
                meterBuilder.OutTimeOutCrankEnergy = outCrank.OutTimeHeaterTotal;
                yield return meterBuilder.Build();
            }
        }

        private void ClearCalculateResult()
        {
            // Empties the intermediate collections left by the previous Execute. The three
            // report-file lists are cleared every time so that LoadReportFile starts fresh.
            if (_data.SumAnbun.SumAnbunTotalCollection.Count > 0) { _data.SumAnbun.SumAnbunTotalCollection.Clear(); }
            if (_data.SumAnbun.SumAnbunDataCollection.Count > 0) { _data.SumAnbun.SumAnbunDataCollection.Clear(); }
            if (_data.RatioAnbunCollection.Count > 0) { _data.RatioAnbunCollection.Clear(); }
            if (_data.OutCrank.RatioAllCollection.Count > 0) { _data.OutCrank.RatioAllCollection.Clear(); }
            if (_data.OutCrank.HeaterCollection.Count > 0) { _data.OutCrank.HeaterCollection.Clear(); }
            if (_data.OutCrank.MetorCollection.Count > 0) { _data.OutCrank.MetorCollection.Clear(); }
            _data.RptFile.Clear();
            _data.HetFile.Clear();
            _data.WhmFile.Clear();
        }

        private EventHandler<DivideCalculationEventArgs> _calculation;
        private CalculateDataEntity _data;
    }


    /// <summary>
    /// 集計処理の経過を通知するイベントに添付する情報を提供します。
    /// </summary>
    public class DivideCalculationEventArgs : EventArgs
    {
        private ResultCollection _results;

        /// <summary>
        /// 集計結果のコレクションを取得します。
        /// </summary>
        public ResultCollection Results
        {
            get { return _results; }
        }

        /// <summary>
        /// 指定した集計結果のコレクションで <see cref="DivideCalculationEventArgs"/> クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="results">集計結果のコレクション。</param>
        public DivideCalculationEventArgs(ResultCollection results)
        {
            // Keeps the given collection reference as is, without copying it.
            _results = results;
        }
    }
}
