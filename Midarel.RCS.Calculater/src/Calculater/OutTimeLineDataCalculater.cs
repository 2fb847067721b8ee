/*
 * Computes per-group out-of-hours line data: indoor and outdoor run times, fan, compressor and
 * heater apportioning factors, and a total of four line data values. Each method multiplies its
 * float operands, or adds them for Total and the multi heater factor. It then reports the group
 * number, the result and the operands to the shared Debugger in the order of its Debuggable
 * formula, and returns the result without touching any other state. The class is a lazily created
 * singleton reached only through Instance, and every Instance call rebinds the single object's
 * Debugger.
 */
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 時間外データ算出クラスです。
    /// </summary>
    public class OutTimeLineDataCalculater : AbstractDebuggableCalculater
    {
        #region フィールド
        /// <summary>
        /// The one shared instance. It is created by the first Instance call and reused afterwards.
        /// </summary>
        private static OutTimeLineDataCalculater _instance;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 時間外データ算出オブジェクトを生成します。
        /// </summary>
        /// <param name="debugger">デバッガー</param>
        private OutTimeLineDataCalculater(IDebugger debugger) : base(debugger) { }
        #endregion

        #region メソッド
        /// <summary>
        /// インスタンスを返します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        /// <returns>時間外データ算出オブジェクト</returns>
        public static OutTimeLineDataCalculater Instance(IDebugger debugger)
        {
            // Creates the object once. Later calls only replace its Debugger, which changes
            // logging for every caller holding this instance.
            if (_instance == null)
            {
                _instance = new OutTimeLineDataCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }
            return _instance;
        }
        /// <summary>
        /// 時間外室内運転時間を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="groupIndoorFanMotor">室内機グループファンモータ容量</param>
        /// <param name="runTime">室内機グループ運転時間</param>
        [Debuggable(true, "系統データ：時間外室内運転時間[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float IndoorRunTime(int groupNo, float groupIndoorFanMotor, float runTime)
        {
            // Run time weighted by the group's indoor fan motor capacity, e.g. 0.5 * 8 = 4.
            float data = groupIndoorFanMotor * runTime;

            Debugger.AddLog(groupNo, data, groupIndoorFanMotor, runTime);

            return data;
        }

        /// <summary>
        /// 時間外室外運転時間を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="horsePower">室内機グループ馬力</param>
        /// <param name="runTime">室内機グループ運転時間</param>
        [Debuggable(true, "系統データ：時間外室外運転時間[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float OutdoorRunTime(int groupNo, float horsePower, float runTime)
        {
            // The outdoor run time is weighted by horse power instead of fan capacity, e.g. 10 * 8
            // = 80.
            float data = horsePower * runTime;

            Debugger.AddLog(groupNo, data, horsePower, runTime);

            return data;
        }

        /// <summary>
        /// 時間外ファン按分係数を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="groupIndoorFanMotor">室内機グループファンモータ容量</param>
        /// <param name="fanRunTimeConversion">時間外ファン運転時間換算値</param>
        [Debuggable(true, "系統データ：時間外ファン按分係数[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float FanFactor(int groupNo, float groupIndoorFanMotor, float fanRunTimeConversion)
        {
            // The same product as OutTimeFactorCalculater.FanFactor, logged under a line-data
            // label.
            float factor = groupIndoorFanMotor * fanRunTimeConversion;

            Debugger.AddLog(groupNo, factor, groupIndoorFanMotor, fanRunTimeConversion);

            return factor;
        }

        /// <summary>
        /// 時間外室内ヒータ按分係数を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="groupHeater">室内機グループヒータ</param>
        /// <param name="heaterTime">ヒータ通電時間</param>
        [Debuggable(true, "系統データ：時間外室内ヒータ按分係数[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float IndoorHeaterFactor(int groupNo, float groupHeater, float heaterTime)
        {
            // Heater value times energising time. A heater time of zero gives a zero factor.
            float factor = groupHeater * heaterTime;

            Debugger.AddLog(groupNo, factor, groupHeater, heaterTime);

            return factor;
        }

        /// <summary>
        /// 時間外コンプ按分係数を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="horsePower">室内機グループ馬力</param>
        /// <param name="kwFactor">室内機グループ容量</param>
        /// <param name="compRunTimeConversion">時間外コンプ運転時間換算値</param>
        [Debuggable(true, "系統データ：時間外コンプ按分係数[室内機グループ番号={0}]", "{0} = {1} * {2} * {3}")]
        public float CompFactor(int groupNo, float horsePower, float kwFactor, float compRunTimeConversion)
        {
            // Example: horsePower 5, kwFactor 2 and a conversion value of 3 give 30.
            float factor = horsePower * kwFactor * compRunTimeConversion;

            Debugger.AddLog(groupNo, factor, horsePower, kwFactor, compRunTimeConversion);

            return factor;
        }

        /// <summary>
        /// 時間外マルチの室外ヒータ按分係数を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="heater1">室外１系統ヒータ</param>
        /// <param name="heater2">室外２系統ヒータ</param>
        /// <param name="heater3">室外３系統ヒータ</param>
        /// <param name="operation1">室外１系統運転時間</param>
        /// <param name="operation2">室外２系統運転時間</param>
        /// <param name="operation3">室外３系統運転時間</param>
        [Debuggable(true, "系統データ：時間外マルチの室外ヒータ按分係数[室外機グループ番号={0}]", "{0} = {1} * {2} + {3} * {4} + {5} * {6}")]
        public float MultiOutdoorHeaterFactor(int groupNo, float heater1, float heater2, float heater3,
            float operation1, float operation2, float operation3)
        {
            // A weighted sum over up to three outdoor systems. Pass 0 for a system that is not
            // used, so that its term drops out.
            float factor = heater1 * operation1 + heater2 * operation2 + heater3 * operation3;

            // The operands are logged as heater and operation pairs, matching the order of the
            // formula placeholders.
            Debugger.AddLog(groupNo, factor, heater1, operation1, heater2, operation2, heater3, operation3);

            return factor;
        }

        /// <summary>
        /// 時間外カスタムの室外ヒータ按分係数を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="outdoorHeater">室外ヒータ</param>
        /// <param name="heaterTime">ヒータ通電時間</param>
        [Debuggable(true, "系統データ：時間外カスタムの室外ヒータ按分係数[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float CustomOutdoorHeaterFactor(int groupNo, float outdoorHeater, float heaterTime)
        {
            // Outdoor heater value times heater time, e.g. 2 * 4 = 8.
            float factor = outdoorHeater * heaterTime;

            Debugger.AddLog(groupNo, factor, outdoorHeater, heaterTime);

            return factor;
        }

        /// <summary>
        /// 時間外室内運転時間按分係数を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="interfaceIndoorGroup">室内機グループ馬力 * 室内機グループ容量</param>
        /// <param name="runTime">室内機グループ.室内機グループ運転時間</param>
        [Debuggable(true, "系統データ：時間外室内運転時間按分係数[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float IndoorRunTimeFactor(int groupNo, float interfaceIndoorGroup, float runTime)
        {
            // The pre-multiplied group value times the indoor group's run time, e.g. 12 * 3 = 36.
            float factor = interfaceIndoorGroup * runTime;

            Debugger.AddLog(groupNo, factor, interfaceIndoorGroup, runTime);

            return factor;
        }

        /// <summary>
        /// 時間外室外運転時間按分係数を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="interfaceIndoorGroup">室内機グループ馬力 * 室内機グループ容量</param>
        /// <param name="runTime">室外機グループ.室外機グループ運転時間</param>
        [Debuggable(true, "系統データ：時間外室外運転時間按分係数[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float OutdoorRunTimeFactor(int groupNo, float interfaceIndoorGroup, float runTime)
        {
            // The same arithmetic as IndoorRunTimeFactor. Only the logged label differs, and
            // runTime here is documented as the outdoor group's run time.
            float factor = interfaceIndoorGroup * runTime;

            Debugger.AddLog(groupNo, factor, interfaceIndoorGroup, runTime);

            return factor;
        }

        /// <summary>
        /// 時間外合計値を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="lineData1">室内運転時間</param>
        /// <param name="lineData2">室内ヒータ通電時間</param>
        /// <param name="lineData3">室外運転時間</param>
        /// <param name="lineData4">室外ヒータ通電時間</param>
        [Debuggable(true, "系統データ：時間外合計値[室内機グループ番号={0}]", "{0} = {1} + {2} + {3} + {4}")]
        public float Total(int groupNo, float lineData1, float lineData2, float lineData3, float lineData4)
        {
            // A plain sum of four line data values, e.g. 4 + 1.5 + 80 + 2 = 87.5. No weighting or
            // clamping is applied, so a negative input lowers the total.
            float total = lineData1 + lineData2 + lineData3 + lineData4;

            Debugger.AddLog(groupNo, total, lineData1, lineData2, lineData3, lineData4);

            return total;
        }
        #endregion
    }
}
