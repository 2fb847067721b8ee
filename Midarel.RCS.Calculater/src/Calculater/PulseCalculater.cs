/*
 * Groups the in-hours and out-of-hours pulse calculators behind one object and adds a meter's two
 * pulse totals. The constructor obtains both sub-calculators with the debugger passed at creation
 * and exposes them through InTime and OutTime. Instance creates the object once and afterwards
 * rebinds only this object's own Debugger. The sub-calculators keep whatever debugger their own
 * most recent Instance call set.
 */
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    public class PulseCalculater : AbstractDebuggableCalculater
    {
        #region フィールド
        /// <summary>
        /// The shared instance, created on the first Instance call.
        /// </summary>
        private static PulseCalculater _instance;

        // 時間内計算機
        private InTimePulseCalculater _inTime;
        // 時間外計算機
        private OutTimePulseCalculater _outTime;
        #endregion

        #region プロパティ
        /// <summary>
        /// 時間内計算機を取得します。
        /// </summary>
        public InTimePulseCalculater InTime
        {
            get { return _inTime; }
        }
        /// <summary>
        /// 時間外計算機を取得します。
        /// </summary>
        public OutTimePulseCalculater OutTime
        {
            get { return _outTime; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// パルス計算機オブジェクトを生成します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        private PulseCalculater(IDebugger debugger) : base(debugger)
        {
            // These fields hold what the sub-calculators' Instance methods return. _outTime is the
            // single OutTimePulseCalculater instance, so an Instance call made elsewhere on that
            // class also changes the debugger used through OutTime.
            _inTime = InTimePulseCalculater.Instance(debugger);
            _outTime = OutTimePulseCalculater.Instance(debugger);
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 計算機のインスタンスを取得します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        /// <returns>計算機</returns>
        public static PulseCalculater Instance(IDebugger debugger)
        {
            // Later calls do not pass the new debugger on to _inTime or _outTime.
            if (_instance == null)
            {
                _instance = new PulseCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }
            return _instance;
        }

        /// <summary>
        /// 電力量パルス積算値の合計を算出します。
        /// </summary>
        /// <param name="meterNo">電力量計番号</param>
        /// <param name="inTimePulse">時間内電力量パルス積算値</param>
        /// <param name="outTimePulse">時間外電力量パルス積算値</param>
        [Debuggable(true, "電力量パルス積算値の合計[電力量計番号番号={0}]", "{0} = {1} + {2}")]
        public double Total(int meterNo, double inTimePulse, double outTimePulse)
        {
            // A double sum of the two pulse totals, e.g. 120.5 + 30 = 150.5.
            double total = inTimePulse + outTimePulse;

            Debugger.AddLog(meterNo, total, inTimePulse, outTimePulse);

            return total;
        }
        #endregion
    }

}
