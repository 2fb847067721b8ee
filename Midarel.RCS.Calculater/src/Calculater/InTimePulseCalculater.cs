/*
 * Turns ratios into in-time pulse values for a meter. Each of the four methods multiplies a ratio
 * by a pulse total, logs it through Debugger.AddLog keyed by meter number, and returns the
 * product. The methods are arithmetically identical and differ only in the ratio the caller
 * supplies. IndoorHeaterPulse shares IndoorPulse's log title and OutdoorHeaterPulse shares
 * OutdoorPulse's, so their log lines read alike.
 */
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 時間内パルス積算計算クラス
    /// </summary>
    public class InTimePulseCalculater : AbstractDebuggableCalculater
    {
        /// <summary>
        /// システムデータクラスのインスタンスを保持
        /// </summary>
        private static InTimePulseCalculater _instance;

        /// <summary>
        /// クラスのインスタンスを初期化
        /// </summary>
        private InTimePulseCalculater(IDebugger debugger) :
            base(debugger) { }

        /// <summary>
        /// クラスのインスタンスを取得
        /// </summary>
        /// <returns>システムデータ計算処理クラスのインスタンス</returns>
        public static InTimePulseCalculater Instance(IDebugger debugger)
        {
            // Creates the instance once. Later calls replace its Debugger, so logs go to the
            // debugger passed most recently.
            if (_instance == null)
            {
                _instance = new InTimePulseCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }

            return _instance;
        }

        /// <summary>
        /// 室内電力量パルス積算値を演算します。
        /// </summary>
        /// <param name="meterNo">電力量計番号</param>
        /// <param name="ratio">系統データ室内ファン比率or室内ヒータ比率</param>
        /// <param name="summary">パルス積算値</param>
        /// <returns>室内電力量パルス積算値</returns>
        [Debuggable(true, "時間内室内電力量パルス積算値[電力量計番号={0}]",
            "{0} = {1} * {2}")]
        public float IndoorPulse(int meterNo, float ratio, float summary)
        {
            // For example, a ratio of 0.25 × 400 pulses gives 100.
            float result = ratio * summary;
            Debugger.AddLog(meterNo, result, ratio, summary);

            return result;
        }

        /// <summary>
        /// 室内ヒータ電力量パルス積算値を演算します。
        /// </summary>
        /// <param name="meterNo">電力量計番号</param>
        /// <param name="ratio">室内ヒータ比率</param>
        /// <param name="summary">パルス積算値</param>
        /// <returns>室内ヒータ電力量パルス積算値</returns>
        [Debuggable(true, "時間内室内電力量パルス積算値[電力量計番号={0}]",
            "{0} = {1} * {2}")]
        public float IndoorHeaterPulse(int meterNo, float ratio, float summary)
        {
            // This is the same product as IndoorPulse, fed with the indoor heater ratio.
            float result = ratio * summary;
            Debugger.AddLog(meterNo, result, ratio, summary);

            return result;
        }

        /// <summary>
        /// 室外電力量パルス積算値を演算します。
        /// </summary>
        /// <param name="meterNo">電力量計番号</param>
        /// <param name="ratio">室外機ヒータ比率</param>
        /// <param name="summary">パルス積算値</param>
        /// <returns>室外電力量パルス積算値</returns>
        [Debuggable(true, "時間内室外電力量パルス積算値[電力量計番号={0}]",
            "{0} = {1} * {2}")]
        public float OutdoorPulse(int meterNo, float ratio, float summary)
        {
            // The outdoor ratio times the pulse total, for example 0.4 × 400 = 160.
            float result = ratio * summary;
            Debugger.AddLog(meterNo, result, ratio, summary);

            return result;
        }
        
        /// <summary>
        /// 室外ヒータ電力量パルス積算値を演算します。
        /// </summary>
        /// <param name="meterNo">電力量計番号</param>
        /// <param name="ratio">室外機ヒータ比率</param>
        /// <param name="summary">パルス積算値</param>
        /// <returns>室外ヒータ電力量パルス積算値</returns>
        [Debuggable(true, "時間内室外電力量パルス積算値[電力量計番号={0}]",
            "{0} = {1} * {2}")]
        public float OutdoorHeaterPulse(int meterNo, float ratio, float summary)
        {
            // This is the same product as OutdoorPulse, fed with the outdoor heater ratio.
            float result = ratio * summary;
            Debugger.AddLog(meterNo, result, ratio, summary);

            return result;
        }
    }
}
