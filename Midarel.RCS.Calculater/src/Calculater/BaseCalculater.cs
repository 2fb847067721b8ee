/*
 * Loads definition data into a shared parameter and data set, runs a calculation over it, and
 * records debug traces of the work. ClientFactory picks one of two AnbunClient subclasses.
 * LoadSetting fills the client's Parameter and CalculateData from files, and Execute then runs
 * CorrectByRated before handing off to the meter-based or the estimate-based calculation that the
 * subclass supplies. Calculators built on AbstractEnergyCalculater read and change that same
 * client state through forwarding properties. AnbunDebugger buffers entries from methods marked
 * with DebuggableAttribute and re-raises each one as an event that the client passes on. It writes
 * the buffer to a log folder under the user's local app-data path.
 */
namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// Holds the IDebugger that subclasses log through; the setter is protected so a subclass can
    /// swap it later, as FactorCalculater.Instance does.
    /// </summary>
    public abstract class AbstractDebuggableCalculater
    {
        protected AbstractDebuggableCalculater(IDebugger debugger)
        {
            Debugger = debugger;
        }

        protected IDebugger Debugger { get; set; }
    }

    /// <summary>
    /// Keeps no state of its own: every property reads or writes the AnbunClient, so all
    /// calculators built on one client see and change one shared set of data.
    /// </summary>
    public abstract class AbstractEnergyCalculater
    {
        protected AbstractEnergyCalculater(AnbunClient client)
        {
            Client = client;
        }

        public AnbunClient Client { get; set; }

        public Entity.CalculateDataEntity CalculateData
        {
            set
            {
                // Setting this replaces the client's object, so every other calculator on the same
                // client sees the new data at once.
                Client.CalculateData = value;
            }
            get
            {
                return Client.CalculateData;
            }
        }

        public System.Collections.Generic.Dictionary<int, bool> PulseMinusFlags
        {
            get { return Client.PulseMinusFlags; }
        }

        public Entity.Parameter Parameter
        {
            get { return Client.Parameter; }
            set { Client.Parameter = value; }
        }
    }

    public abstract class AnbunClient
    {
        protected const string DAILY_FOLDER = "KIOKU\\DAILY";
        protected const string KIOKU_FOLDER = "KIOKU";
        protected const string DEF_FOLDER = "DEF";
        protected const string COMMA = ",";

        protected const string BlockName = "BLOCK_NAME.DEF";
        protected const string EreaName = "EREA_NAME.DEF";

        #region プロパティ
        public Entity.Parameter Parameter { get; set; }

        public Entity.CalculateDataEntity CalculateData { get; set; }

        /// <summary>
        /// The setter is private, so the dictionary instance never changes and the forwarding
        /// property on AbstractEnergyCalculater always returns this same object; LoadSetting only
        /// empties it.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, bool> PulseMinusFlags { get; private set; }

        internal AnbunDebugger Debugger { get; private set; }
        #endregion プロパティ

        protected AnbunClient(Entity.Parameter parameter, Entity.CalculateDataEntity calculateData)
        {
            Parameter = parameter;
            CalculateData = calculateData;
            PulseMinusFlags = new System.Collections.Generic.Dictionary<int, bool>();
            Debugger = new AnbunDebugger();
            // Each entry the internal debugger adds is re-raised with this client as sender, so
            // listeners subscribe to the client rather than to the debugger.
            Debugger.AnbunLogAdded += (s, e) => OnAnbunLogAdded(e);
        }

        #region イベント
        /// <summary>
        /// ファイルが読み込まれる度に発生します。
        /// </summary>
        public event System.EventHandler<FileLoadEventArgs> FileLoad;

        /// <summary>
        /// デバッグログが追加されるたびに発生します。
        /// </summary>
        public event System.EventHandler<AnbunLogEventArgs> AnbunLogAdded;
        #endregion

        #region 公開メソッド

        /// <summary>
        /// ロード対象の設定を行います。
        /// </summary>
        public void LoadSetting(SystemTypes systemType, ServerTypes serverType, bool newAnbunType)
        {
            // Drops flags left from an earlier load so each load starts with none.
            PulseMinusFlags.Clear();

            var defPath = System.IO.Path.Combine(Parameter.READ_PATH, DEF_FOLDER);
            // The AC map is used exactly when its file exists in the DEF folder; the flag is
            // stored before the target is created because Create is given it.
            Parameter.USE_AC_ANBUN_MAP = System.IO.File.Exists(System.IO.Path.Combine(defPath, FileInfo.AcAnbunMap.Name));

            var creater = new Manager.LoadTargetCreator();
            var target = creater.Create(systemType, serverType, defPath, Parameter.USE_AC_ANBUN_MAP);
            target.NewAnbunType = newAnbunType;

            var dataFileManager = new Manager.DataFileManager(Parameter, CalculateData);

            // Files are read in the order ReadSettings yields them, and FileLoad fires after each
            // read with that file's name, which lets a listener follow progress.
            foreach (var setting in target.ReadSettings)
            {
                dataFileManager.Read(setting);
                OnFileLoad(setting.FileName);
            }

            // These two definitions are read last, after every listed file.
            dataFileManager.ReadGroupNameDef();
            dataFileManager.ReadAnbunDef();
        }

        /// <summary>
        /// 按分計算を開始します。
        /// </summary>
        public void Execute()
        {
            // DEBUGMODE is read again on each Execute, so logging can be switched between runs.
            Debugger.Enabled = Parameter.DEBUGMODE;

            // The correction runs before either branch, so both calculations work on corrected
            // data.
            CorrectByRated();

            if (!Parameter.NO_USE_PULSECOUNTER)
            {
                // A non-blank Name is what lets ClearBuffer write, so it must be set before the
                // calculation starts logging.
                Debugger.Name = "電力量計";
                CalculateWithWattMeter();
            }
            else
            {
                Debugger.Name = "推定電力";
                CalculateWithoutWattMeter();
            }

            // Writes whatever is still buffered below the size limit; blanking the name afterwards
            // makes later ClearBuffer calls do nothing until the next Execute.
            Debugger.ClearBuffer();
            Debugger.Name = "";
        }

        /// <summary>
        /// 定格電力による計算結果の補正を行います。
        /// </summary>
        protected void CorrectByRated()
        {
            var helper = new RatedHelper(this);
            helper.Calculate();
        }

        protected void OnFileLoad(string fileName)
        {
            FileLoad?.Invoke(this, new FileLoadEventArgs(fileName));
        }

        protected void OnAnbunLogAdded(AnbunLogEventArgs e)
        {
            AnbunLogAdded?.Invoke(this, e);
        }

        #endregion 公開メソッド

        protected abstract void CalculateWithWattMeter();

        protected abstract void CalculateWithoutWattMeter();
    }

    public class AnbunDebugger : IDebugger
    {
        /// <summary>
        /// ReadOnlyCollection wraps the live list rather than copying it, so later adds and clears
        /// show through the returned view.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Entity.LogEntity> Log
        {
            get
            {
                return new System.Collections.ObjectModel.ReadOnlyCollection<Entity.LogEntity>(_log);
            }
        }

        public bool Enabled { get; set; }

        public string Name
        {
            get
            {
                return _writer.Name;
            }
            set
            {
                _writer.Name = value;
            }
        }

        public AnbunDebugger()
        {
            _log = new Entity.LogCollection();

            _writer = new VALRIVIA.Framework.Trace.LogWriter()
            {
                Location = System.IO.Path.Combine(Common.Util.AppUtils.GetLocalUsersAppDataPath(), "log"),
                Name = "",
            };
        }

        private const int LogBufferSize = 512;
        private Entity.LogCollection _log;
        private VALRIVIA.Framework.Trace.LogWriter _writer;

        public event System.EventHandler<AnbunLogEventArgs> AnbunLogAdded;

        public void AddLog(object header, params object[] param)
        {
            if (!Enabled)
            {
                return;
            }

            // Frame 1 is the method that called AddLog, so AddLog must be called directly from the
            // method whose attribute describes the entry; a helper in between would be inspected
            // instead.
            var method = new System.Diagnostics.StackFrame(1).GetMethod();
            var attrs = method.GetCustomAttributes(typeof(Attribute.DebuggableAttribute), false);

            // Callers without DebuggableAttribute, or whose attribute has Debuggable false, add
            // nothing.
            if (attrs.Length == 0)
            {
                return;
            }

            var debuggableAttr = (Attribute.DebuggableAttribute)attrs[0];

            if (debuggableAttr.Debuggable)
            {
                var log = new Entity.LogEntity.Builder()
                {
                    Name = method.DeclaringType.Name,
                    Method = method.Name,
                    Comment = string.Format(debuggableAttr.Name, header),
                    Remarks = string.Format(debuggableAttr.Expression, param),
                }.Build();

                // Adding, flushing and raising the event all happen under one lock; ClearBuffer
                // takes the same lock again inside Output and ClearLog, which works because a C#
                // lock is reentrant on the same thread.
                lock (_log)
                {
                    _log.Add(log);
                    // At 512 entries the buffer is written and emptied, but only when Enabled and
                    // Name is non-blank; otherwise the entries stay and the list keeps growing.
                    if (_log.Count >= LogBufferSize)
                    {
                        ClearBuffer();
                    }

                    // Raised after a possible flush, so the new entry may already be written and
                    // gone from Log when listeners run.
                    OnAnbunLogAdded(log);
                }
            }
        }

        public void ClearBuffer()
        {
            // Execute sets a non-blank Name only for the length of each calculation.
            if (!Enabled || string.IsNullOrWhiteSpace(Name))
            {
                return;
            }

            Output();
            ClearLog();
        }

        private void ClearLog()
        {
            lock (_log)
            {
                _log.Clear();
            }
        }

        /// <summary>
        /// Each entry becomes three CRLF-ended lines: the date in brackets, then Comment and
        /// Remarks; Name and Method are not written. One Write call covers the whole buffer.
        /// </summary>
        private void Output()
        {
            var sb = new System.Text.StringBuilder();

            lock (_log)
            {
                foreach (var log in _log)
                {
                    sb.AppendFormat("[{0}]\r\n", log.Date);
                    sb.AppendFormat("(Comment)   {0}\r\n", log.Comment);
                    sb.AppendFormat("(Remarks)   {0}\r\n", log.Remarks);
                }
            }

            _writer.Write(sb.ToString());
        }

        protected void OnAnbunLogAdded(Entity.LogEntity log)
        {
            AnbunLogAdded?.Invoke(this, new AnbunLogEventArgs(log));
        }
    }

    public class AnbunLogEventArgs : System.EventArgs
    {
        public AnbunLogEventArgs(Entity.LogEntity log)
        {
            Log = log;
        }

        public Entity.LogEntity Log { get; private set; }
    }

    public class ClientFactory
    {
        /// <summary>
        /// A true newType yields a NewAnbunClient, otherwise an OldAnbunClient, both built from the
        /// same parameter and data.
        /// </summary>
        public AnbunClient CreateClient(bool newType, Entity.Parameter parameter, Entity.CalculateDataEntity calculateData)
        {
            if (newType)
            {
                return new NewAnbunClient(parameter, calculateData);
            }
            else
            {
                return new OldAnbunClient(parameter, calculateData);
            }
        }
    }

    /// <summary>
    /// 推定式によるエネルギーの計算を行ないます。
    /// </summary>
    internal class EstimateEnergyCalculater : AbstractEnergyCalculater
    {
        internal EstimateEnergyCalculater(AnbunClient client)
            : base(client)
        {
        }

        /// <summary>
        /// Each call builds a new helper on the shared client; SetUnitFactor uses Input and
        /// SetLineFactor uses InputTotal.
        /// </summary>
        internal void SetUnitFactor()
        {
            var helper = new LineDataHelper(Client);
            helper.Input();
        }

        internal void SetLineFactor()
        {
            var helper = new LineDataHelper(Client);
            helper.InputTotal();
        }

        internal void CalculateLineRatio()
        {
            var helper = new RatioHelper(Client);
            helper.Calculate();
        }

        internal void CreateOutCrankRatio(int targetType)
        {
            var helper = new OutCrankHelper(Client);
            helper.CreateRatio(targetType);
        }

        /// <summary>
        /// Turns the totals that SumDaily builds into per-day values: all three ratios in the all,
        /// block and line collections are divided by dayCount, e.g. RatioTotal 30 with dayCount 10
        /// becomes 3. A zero or negative count leaves the totals unchanged instead of dividing by
        /// zero.
        /// </summary>
        internal void RatioDailyBaseMonthly(int dayCount)
        {
            if (dayCount <= 0)
            {
                return;
            }

            foreach (var ratio in CalculateData.OutCrankTotal.RatioAllCollection)
            {
                ratio.RatioInTime /= dayCount;
                ratio.RatioOutTime /= dayCount;
                ratio.RatioTotal /= dayCount;
            }

            foreach (var ratio in CalculateData.OutCrankTotal.RatioBlockCollection)
            {
                ratio.RatioInTime /= dayCount;
                ratio.RatioOutTime /= dayCount;
                ratio.RatioTotal /= dayCount;
            }

            foreach (var ratio in CalculateData.OutCrankTotal.RatioLineCollection)
            {
                ratio.RatioInTime /= dayCount;
                ratio.RatioOutTime /= dayCount;
                ratio.RatioTotal /= dayCount;
            }
        }

        /// <summary>
        /// Adds one day's ratios from OutCrank into OutCrankTotal, matched by No; a No not yet in
        /// the total gets a new entry, and the day's values are then added to it.
        /// </summary>
        internal void SumDaily()
        {
            foreach (var daily in CalculateData.OutCrank.RatioAllCollection)
            {
                var ratio = CalculateData.OutCrankTotal.RatioAllCollection.GetEntity(daily.No);

                if (ratio == null)
                {
                    ratio = new Entity.OutCrankRatioEntity(daily.No);
                    CalculateData.OutCrankTotal.RatioAllCollection.Add(ratio);
                }

                ratio.RatioInTime += daily.RatioInTime;
                ratio.RatioOutTime += daily.RatioOutTime;
                ratio.RatioTotal += daily.RatioTotal;
            }

            foreach (var daily in CalculateData.OutCrank.RatioBlockCollection)
            {
                var ratio = CalculateData.OutCrankTotal.RatioBlockCollection.GetEntity(daily.No);

                if (ratio == null)
                {
                    ratio = new Entity.OutCrankRatioEntity(daily.No);
                    CalculateData.OutCrankTotal.RatioBlockCollection.Add(ratio);
                }

                ratio.RatioInTime += daily.RatioInTime;
                ratio.RatioOutTime += daily.RatioOutTime;
                ratio.RatioTotal += daily.RatioTotal;
            }

            foreach (var daily in CalculateData.OutCrank.RatioLineCollection)
            {
                var ratio = CalculateData.OutCrankTotal.RatioLineCollection.GetEntity(daily.No);

                if (ratio == null)
                {
                    ratio = new Entity.OutCrankRatioEntity(daily.No);
                    CalculateData.OutCrankTotal.RatioLineCollection.Add(ratio);
                }

                ratio.RatioInTime += daily.RatioInTime;
                ratio.RatioOutTime += daily.RatioOutTime;
                ratio.RatioTotal += daily.RatioTotal;
            }

            // Replacing both objects clears the day's data once it has been added, so the next day
            // is accumulated from empty.
            CalculateData.OutCrank = new Entity.OutCrankEntity();
            CalculateData.ResultCollection = new Entity.ResultCollection();
        }
    }

    /// <summary>
    /// 按分係数を取得します。
    /// </summary>
    public class FactorCalculater : AbstractDebuggableCalculater
    {
        private static FactorCalculater _instance;
        private InTimeFactorCalculater _inTime;
        private OutTimeFactorCalculater _outTime;

        private FactorCalculater(IDebugger debugger)
            : base(debugger)
        {
            _inTime = InTimeFactorCalculater.Instance(debugger);
            _outTime = OutTimeFactorCalculater.Instance(debugger);
        }

        /// <summary>
        /// The first call builds the single instance and fetches InTime and OutTime with that
        /// debugger; later calls only swap this object's Debugger and return the same instance,
        /// while InTime and OutTime keep whatever their own Instance methods hold.
        /// </summary>
        public static FactorCalculater Instance(IDebugger debugger)
        {
            if (_instance == null)
            {
                _instance = new FactorCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }

            return _instance;
        }

        public InTimeFactorCalculater InTime { get { return _inTime; } }
        public OutTimeFactorCalculater OutTime { get { return _outTime; } }

        #region 非公開メンバ
        [Attribute.Debuggable(true, "電力量計毎の按分係数総和[電力量計番号={0}]", "{0} = {1} + {2} + {3} + {4}")]
        public float Total(int meterNo, float allTotalInTime, float allTotalInTimeHeater, float allTotalOutTime, float allTotalOutTimeHeater)
        {
            var result = allTotalInTime + allTotalInTimeHeater + allTotalOutTime + allTotalOutTimeHeater;

            Debugger.AddLog(meterNo, result,
                    allTotalInTime,
                    allTotalInTimeHeater,
                    allTotalOutTime,
                    allTotalOutTimeHeater);

            return result;
        }
        #endregion 非公開メンバ
    }
}
