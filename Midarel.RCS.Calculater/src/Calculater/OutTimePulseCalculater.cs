/*
 * Turns a meter's out-of-hours share into pulses by multiplying the share ratio by the meter's
 * pulse count. The four methods cover indoor, indoor heater, outdoor and outdoor heater. They
 * compute the same product and differ only in the Debuggable label they log under, which keeps
 * their results apart in the debug output. The object is a lazily created singleton.
 * PulseCalculater holds it as OutTime, and PulseHelper.CalculateEnergy feeds it ratios from
 * OutTimeRatioCalculater.
 */
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    public class OutTimePulseCalculater : AbstractDebuggableCalculater
    {
        #region フィールド
        /// <summary>
        /// The shared instance, created on the first Instance call.
        /// </summary>
        private static OutTimePulseCalculater _instance;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 時間外パルス計算機オブジェクトを生成します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        private OutTimePulseCalculater(IDebugger debugger) : base(debugger)
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 時間外計算機のインスタンスを取得します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        /// <returns>時間外計算機</returns>
        public static OutTimePulseCalculater Instance(IDebugger debugger)
        {
            // Creates the object once. Later calls only rebind its Debugger, which affects every
            // holder of the instance, including PulseCalculater.OutTime.
            if (_instance == null)
            {
                _instance = new OutTimePulseCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }
            return _instance;
        }

        /// <summary>
        /// 時間外室内電力量積算値を算出します。
        /// </summary>
        /// <param name="meterNo">室内機電力量計番号</param>
        /// <param name="ratio">時間外室内按分計機.室内機電力量計比率</param>
        /// <param name="summary">パルス数</param>
        [Debuggable(true, "時間内室内電力量パルス積算値[電力量計番号={0}]", "{0} = {1} * {2}")]
        public float IndoorPulse(int meterNo, float ratio, float summary)
        {
            // Example: a ratio of 0.25 and 400 pulses give 100. A ratio of 0, which the ratio
            // calculator returns when the factor total is not positive, gives 0.
            float pulse = ratio * summary;

            Debugger.AddLog(meterNo, pulse, ratio, summary);

            return pulse;
        }

        /// <summary>
        /// 時間外室内電力量積算値を算出します。
        /// </summary>
        /// <param name="meterNo">室内機電力量計番号</param>
        /// <param name="ratio">時間外室内按分計機.室内機電力量計比率</param>
        /// <param name="summary">パルス数</param>
        [Debuggable(true, "時間内室内電力量パルス積算値[電力量計番号={0}]", "{0} = {1} * {2}")]
        public float IndoorHeaterPulse(int meterNo, float ratio, float summary)
        {
            // The same arithmetic as IndoorPulse, kept separate so it has its own log entry.
            float pulse = ratio * summary;

            Debugger.AddLog(meterNo, pulse, ratio, summary);

            return pulse;
        }

        /// <summary>
        /// 時間外室外電力量積算値を算出します。
        /// </summary>
        /// <param name="meterNo">室外機電力量計番号</param>
        /// <param name="ratio">時間外室内按分計機.室内機電力量計比率</param>
        /// <param name="summary">パルス数</param>
        [Debuggable(true, "時間内室外電力量パルス積算値[電力量計番号={0}]", "{0} = {1} * {2}")]
        public float OutdoorPulse(int meterNo, float ratio, float summary)
        {
            // The same ratio times pulse-count product, here for an outdoor meter.
            float pulse = ratio * summary;

            Debugger.AddLog(meterNo, pulse, ratio, summary);

            return pulse;
        }

        /// <summary>
        /// 時間外室外電力量積算値を算出します。
        /// </summary>
        /// <param name="meterNo">室外機電力量計番号</param>
        /// <param name="ratio">時間外室内按分計機.室内機ヒータ電力量計比率</param>
        /// <param name="summary">パルス数</param>
        [Debuggable(true, "時間内室外電力量パルス積算値[電力量計番号={0}]", "{0} = {1} * {2}")]
        public float OutdoorHeaterPulse(int meterNo, float ratio, float summary)
        {
            // The same ratio times pulse-count product, here for an outdoor heater share.
            float pulse = ratio * summary;

            Debugger.AddLog(meterNo, pulse, ratio, summary);

            return pulse;
        }
        #endregion
    }
}
