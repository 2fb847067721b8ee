/*
 * Provides a single-method calculator that adds a quotient to a running ratio for an outdoor unit
 * and logs the step to the shared Debugger. Unlike the float calculators beside it, it works in
 * double. Instance returns the one lazily created object and rebinds its Debugger on every call.
 */
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 時間外（室外機除算）計算機です。（ShomengInfoReportで、使用されています。）
    /// </summary>
    public class OutTimeOutCrankCalculater : AbstractDebuggableCalculater
    {
        #region フィールド
        /// <summary>
        /// The shared instance, created on the first Instance call.
        /// </summary>
        private static OutTimeOutCrankCalculater _instance;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 時間外（室外機除算）計算機オブジェクトを生成します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        private OutTimeOutCrankCalculater(IDebugger debugger) : base(debugger) { }
        #endregion

        #region メソッド
        /// <summary>
        /// 時間外（室外機除算）計算機のインスタンスを取得します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        /// <returns>時間外（室外機除算）計算機</returns>
        public static OutTimeOutCrankCalculater Instance(IDebugger debugger)
        {
            if (_instance == null)
            {
                _instance = new OutTimeOutCrankCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }
            return _instance;
        }


        /// <summary>
        /// 時間外＿室外機の比率を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="currentRatio">時間外室外機（現在）</param>
        /// <param name="calculateData">系統データ７</param>
        /// <param name="factor">時間外計算機.室外機グループ </param>
        [Debuggable(true, "時間外室外機ヒータ比率[室内機グループ番号={0}]", "{0} = {1} + {2} / {3}")]
        public double Ratio(int groupNo, double currentRatio, double calculateData, double factor)
        {
            // Division binds first, so this computes currentRatio + (calculateData / factor), e.g.
            // 0.2 + 30 / 100 = 0.5. Nothing checks factor, so under double arithmetic a factor of
            // 0 gives infinity or NaN.
            double r = currentRatio + calculateData / factor;
            Debugger.AddLog(groupNo, r, currentRatio, calculateData, factor);

            return r;
        }
        #endregion
    }
}
