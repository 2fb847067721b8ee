/*
 * Computes in-time apportionment ratios as plain float divisions, one method per quantity, and
 * logs each result through a shared debugger. Instance hands out one shared object and swaps in
 * the debugger given on each call, so every holder of the object logs through whichever debugger
 * was passed most recently. Every method returns 0 instead of dividing when its divisor is zero or
 * negative. It then passes the identifier, the result and the operands to Debugger.AddLog in the
 * order that the method's Debuggable format strings list them.
 */
using System;
using Attribute = Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 時間内按分係数比率Calculaterクラスです。
    /// </summary>
    public class InTimeRatioCalculater : AbstractDebuggableCalculater
    {
        /// <summary>
        /// シングルトン用インスタンスです。
        /// </summary>
        private static InTimeRatioCalculater _instance;

        /// <summary>
        /// 時間内按分係数比率クラスコンストラクタです。
        /// </summary>
        /// <param name="debugger">ログ出力クラス</param>
        private InTimeRatioCalculater(IDebugger debugger)
            : base(debugger)
        {
        }

        /// <summary>
        /// シングルトンとしてのインスタンスです。
        /// </summary>
        /// <param name="debugger">ログ出力クラス</param>
        /// <returns>InTimeRatioCalculaterクラス</returns>
        public static InTimeRatioCalculater Instance(IDebugger debugger)
        {
            // The first call builds the object; later calls keep it and only replace its Debugger,
            // so the debugger passed last is the one every holder of this instance logs to.
            if (_instance == null)
            {
                _instance = new InTimeRatioCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }

            return _instance;
        }

        /// <summary>
        /// 時間内室内按分係数比率
        /// </summary>
        /// <param name="meterNo">電力量計番号</param>
        /// <param name="factor">係数</param>
        /// <param name="summary">合計</param>
        /// <returns>時間内室内按分係数比率</returns>
        [Attribute.Debuggable(true, "時間内室内按分係数比率[電力量計番号={0}]", "{0} = {1} / {2}")]
        public float IndoorFactorRatio(Int32 meterNo, float factor, float summary)
        {
            float ret = 0;
            // A summary of zero or below gives 0 rather than a division, and a NaN summary also
            // fails this test and gives 0. Example: factor 3 with summary 12 gives 0.25.
            if (summary > 0)
            {
                ret = factor / summary;
            }

            // Logged on both paths, so a 0 produced by a non-positive summary still appears in the
            // log with its operands.
            this.Debugger.AddLog(meterNo, ret, factor, summary);

            return ret;
        }

        /// <summary>
        /// 時間内室内ヒータ按分係数比率
        /// </summary>
        /// <param name="meterNo">電力量計番号</param>
        /// <param name="factor">係数</param>
        /// <param name="summary">合計</param>
        /// <returns>時間内室内ヒータ按分係数比率</returns>
        [Attribute.Debuggable(true, "時間内室内ヒータ按分係数比率[電力量計番号={0}]", "{0} = {1} / {2}")]
        public float IndoorHeaterFactorRatio(Int32 meterNo, float factor, float summary)
        {
            float ret = 0;
            // Same guard and formula as IndoorFactorRatio: factor 2 with summary 8 gives 0.25, and
            // summary 0 gives 0.
            if (summary > 0)
            {
                ret = factor / summary;
            }

            this.Debugger.AddLog(meterNo, ret, factor, summary);

            return ret;
        }

        /// <summary>
        /// 時間内室外按分係数比率
        /// </summary>
        /// <param name="meterNo">電力量計番号</param>
        /// <param name="factor">係数</param>
        /// <param name="summary">合計</param>
        /// <returns>時間内室外按分係数比率</returns>
        [Attribute.Debuggable(true, "時間内室外按分係数比率[電力量計番号={0}]", "{0} = {1} / {2}")]
        public float OutdoorFactorRatio(Int32 meterNo, float factor, float summary)
        {
            float ret = 0;
            // Same guard as the indoor ratios; a negative summary is treated like zero and yields
            // 0.
            if (summary > 0)
            {
                ret = factor / summary;
            }

            this.Debugger.AddLog(meterNo, ret, factor, summary);

            return ret;
        }

        /// <summary>
        /// 時間内室外ヒータ按分係数比率
        /// </summary>
        /// <param name="meterNo">電力量計番号</param>
        /// <param name="factor">係数</param>
        /// <param name="summary">合計</param>
        /// <returns>時間内室外ヒータ按分係数比率</returns>
        [Attribute.Debuggable(true, "時間内室外ヒータ按分係数比率[電力量計番号={0}]", "{0} = {1} / {2}")]
        public float OutdoorHeaterFactorRatio(int meterNo, float factor, float summary)
        {
            float ret = 0;
            // Only a positive summary is divided by; otherwise the result stays 0.
            if (summary > 0)
            {
                ret = factor / summary;
            }

            this.Debugger.AddLog(meterNo, ret, factor, summary);

            return ret;
        }

        /// <summary>
        /// 比率：時間内
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="inTimeTotal">時間内合計</param>
        /// <param name="factor">係数</param>
        /// <returns>比率：時間内</returns>
        [Attribute.Debuggable(true, "比率：時間内[室内機グループ番号={0}]", "{0} = {1} / {2}")]
        public float TotalRatio(Int32 groupNo, float inTimeTotal, float factor)
        {
            float ret = 0;
            // Here the divisor is factor, not a sum: inTimeTotal 6 with factor 4 gives 1.5, and a
            // factor of 0 or below gives 0.
            if (factor > 0)
            {
                ret = inTimeTotal / factor;
            }

            this.Debugger.AddLog(groupNo, ret, inTimeTotal, factor);

            return ret;
        }

        /// <summary>
        /// 比率：時間内
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="inTimeTotal">時間内合計</param>
        /// <param name="calculateData">算出データ</param>
        /// <param name="factor">係数</param>
        /// <returns>比率：時間内</returns>
        [Attribute.Debuggable(true, "比率：時間内[室内機グループ番号={0}]", "{0} = ({1} - {2}) / {3}")]
        public float TotalRatio(int groupNo, float inTimeTotal, float calculateData, float factor)
        {
            float ret = 0;
            if (factor > 0)
            {
                // Subtracts calculateData before dividing: inTimeTotal 10, calculateData 4 and
                // factor 3 give 2. Only factor is checked, so the result is negative when
                // calculateData exceeds inTimeTotal.
                ret = (inTimeTotal - calculateData) / factor;
            }

            // Logs all four operands to match the four placeholders in this overload's attribute.
            this.Debugger.AddLog(groupNo, ret, inTimeTotal, calculateData, factor);

            return ret;
        }
    }
}
