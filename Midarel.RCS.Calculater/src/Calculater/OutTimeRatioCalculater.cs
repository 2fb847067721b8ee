/*
 * Converts out-of-hours apportioning factors into ratios by dividing each by a total. The four
 * meter methods divide a meter's factor by the sum of factors. The two TotalRatio overloads divide
 * a group's out-of-hours total, optionally less another line data value, by an outdoor group
 * value. Each method starts from 0 and divides only when the divisor is strictly positive, so a
 * zero or negative divisor returns 0 instead of infinity or NaN. The ratio is logged to the shared
 * Debugger either way. Instance returns the single lazily created object and rebinds its Debugger
 * on each call.
 */
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    public class OutTimeRatioCalculater : AbstractDebuggableCalculater
    {
        #region フィールド
        /// <summary>
        /// The shared instance, created on the first Instance call.
        /// </summary>
        private static OutTimeRatioCalculater _instance;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 時間外ヒータ按分係数計算機オブジェクトを生成します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        private OutTimeRatioCalculater(IDebugger debugger) : base(debugger)
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 時間外計算機のインスタンスを取得します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        /// <returns>時間外計算機</returns>
        public static OutTimeRatioCalculater Instance(IDebugger debugger)
        {
            // Creates the object once. Later calls only replace the Debugger of the shared object.
            if (_instance == null)
            {
                _instance = new OutTimeRatioCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }
            return _instance;
        }

        /// <summary>
        /// 時間外室内按分係数比率を算出します。
        /// </summary>
        /// <param name="meterNo">室内機電力量計番号</param>
        /// <param name="factor">室内機電力量計比率</param>
        /// <param name="summary">室内機電力量計比率の合計</param>
        [Debuggable(true, "時間外室内按分係数比率[電力量計番号={0}]", "{0} = {1} / {2}")]
        public float IndoorFactorRatio(int meterNo, float factor, float summary)
        {
            // The default of 0 is what the method returns when summary is zero or negative.
            float ratio = 0;
            // The guard keeps the result finite: 30 / 120 gives 0.25, while a summary of 0 leaves
            // the ratio at 0.
            if (summary > 0)
            {
                ratio = factor / summary;
            }

            // Logged even when the division was skipped, so the log then shows 0 next to the
            // operands.
            Debugger.AddLog(meterNo, ratio, factor, summary);

            return ratio;
        }

        /// <summary>
        /// 時間外室内ヒータ按分係数比率を算出します。
        /// </summary>
        /// <param name="meterNo">室内機電力量計番号</param>
        /// <param name="factor">室内機電力量計ヒータ比率</param>
        /// <param name="summary">室内機電力量計ヒータ比率の合計</param>
        [Debuggable(true, "時間外室内ヒータ按分係数比率[電力量計番号={0}]", "{0} = {1} / {2}")]
        public float IndoorHeaterFactorRatio(int meterNo, float factor, float summary)
        {
            float ratio = 0;
            // The same guarded division as IndoorFactorRatio, applied to heater factors.
            if (summary > 0)
            {
                ratio = factor / summary;
            }

            Debugger.AddLog(meterNo, ratio, factor, summary);

            return ratio;
        }

        /// <summary>
        /// 時間外室外按分係数比率を算出します。
        /// </summary>
        /// <param name="meterNo">室内機電力量計番号</param>
        /// <param name="factor">室内機電力量計比率</param>
        /// <param name="summary">室内機電力量計比率の合計</param>
        [Debuggable(true, "時間外室外按分係数比率[電力量計番号={0}]", "{0} = {1} / {2}")]
        public float OutdoorFactorRatio(int meterNo, float factor, float summary)
        {
            float ratio = 0;
            // The same guard and arithmetic as IndoorFactorRatio, for outdoor meter factors.
            if (summary > 0)
            {
                ratio = factor / summary;
            }

            Debugger.AddLog(meterNo, ratio, factor, summary);

            return ratio;
        }

        /// <summary>
        /// 時間外室外ヒータ按分係数比率を算出します。
        /// </summary>
        /// <param name="meterNo">室内機電力量計番号</param>
        /// <param name="factor">室内機電力量計ヒータ比率</param>
        /// <param name="summary">室内機電力量計ヒータ比率の合計</param>
        [Debuggable(true, "時間外室外ヒータ按分係数比率[電力量計番号={0}]", "{0} = {1} / {2}")]
        public float OutdoorHeaterFactorRatio(int meterNo, float factor, float summary)
        {
            float ratio = 0;
            // The same guard and arithmetic again, for outdoor heater factors.
            if (summary > 0)
            {
                ratio = factor / summary;
            }

            Debugger.AddLog(meterNo, ratio, factor, summary);

            return ratio;
        }

        /// <summary>
        /// 比率を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="outTimeTotal">系統データ.時間外合計</param>
        /// <param name="factor">時間外計算機.室外機グループ</param>
        [Debuggable(true, "比率：時間外[室内機グループ番号={0}]", "{0} = {1} / {2}")]
        public float TotalRatio(int groupNo, float outTimeTotal, float factor)
        {
            float ratio = 0;
            // The guard applies to factor, the divisor here, e.g. 40 / 80 = 0.5. A factor of 0
            // gives 0.
            if (factor > 0)
            {
                ratio = outTimeTotal / factor;
            }

            Debugger.AddLog(groupNo, ratio, outTimeTotal, factor);

            return ratio;
        }

        /// <summary>
        /// 比率を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="outTimeTotal">系統データ.時間外合計</param>
        /// <param name="calculateData">系統データ7</param>
        /// <param name="factor">室外機グループ</param>
        [Debuggable(true, "比率：時間外[室内機グループ番号={0}]", "{0} = ({1} - {2}) / {3}")]
        public float TotalRatio(int groupNo, float outTimeTotal, float calculateData, float factor)
        {
            float ratio = 0;
            if (factor > 0)
            {
                // Subtraction happens before division, e.g. (50 - 10) / 80 = 0.5. A calculateData
                // larger than outTimeTotal gives a negative ratio.
                ratio = (outTimeTotal - calculateData) / factor;
            }

            Debugger.AddLog(groupNo, ratio, outTimeTotal, calculateData, factor);

            return ratio;
        }
        #endregion
    }
}
