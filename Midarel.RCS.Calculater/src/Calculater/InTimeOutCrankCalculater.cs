/*
 * Accumulates the in-time outdoor heater ratio. Ratio adds one share to a running value, logs it
 * and returns it, and one shared instance is reused with its debugger replaced on each Instance
 * call.
 */
using Midarel.RCS.Attribute;


namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 時間内室外機クランクヒータ演算結果クラス
    /// </summary>
    public class InTimeOutCrankCalculater : AbstractDebuggableCalculater
    {
        /// <summary>
        /// システムデータクラスのインスタンスを保持
        /// </summary>
        private static InTimeOutCrankCalculater _instance;

        /// <summary>
        /// クラスのインスタンスを初期化
        /// </summary>
        private InTimeOutCrankCalculater(IDebugger debugger) :
            base(debugger) { }

        /// <summary>
        /// クラスのインスタンスを取得
        /// </summary>
        /// <returns>システムデータ計算処理クラスのインスタンス</returns>
        public static InTimeOutCrankCalculater Instance(IDebugger debugger)
        {
            // The first call creates the instance. Later calls replace its Debugger.
            if (_instance == null)
            {
                _instance = new InTimeOutCrankCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }

            return _instance;
        }

        /// <summary>
        /// 室外機ヒータ比率を演算します。
        /// </summary>
        /// <param name="groupNo">室外機グループ番号</param>
        /// <param name="currentRatio">室外機ヒータ比率</param>
        /// <param name="calculateData">時間内演算値</param>
        /// <param name="factor">総和演算値</param>
        /// <returns>室外機ヒータ比率</returns>
        [Debuggable(true, "時間内室外機ヒータ比率[室内機グループ番号={0}]",
            "{0} = {1} + {2} / {3}")]
        public double Ratio(int groupNo, double currentRatio, double calculateData, double factor)
        {
            // Passing the previous result back as currentRatio builds a running sum, for example
            // 0.2 + 3 / 10 = 0.5. Double division by a zero factor gives infinity or NaN rather
            // than an exception.
            double result = currentRatio + calculateData / factor;
            Debugger.AddLog(groupNo, result, currentRatio, calculateData, factor);

            return result;
        }
    }
}
