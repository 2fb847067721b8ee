/*
 * Groups the in-time and out-time line-data calculators behind one shared object reached through
 * Instance, so callers write calculater.InTime.X or calculater.OutTime.X. Instance builds the
 * object on first use and, on later calls, only replaces this object's own Debugger.
 */
namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 回線データCalculaterクラスです。
    /// </summary>
    public class LineDataCalculater : AbstractDebuggableCalculater
    {
        /// <summary>
        /// シングルトン用インスタンスです。
        /// </summary>
        private static LineDataCalculater _instance;

        /// <summary>
        /// 時間内（機器制御）データCalculaterです。
        /// </summary>
        private InTimeLineDataCalculater _inTime;

        /// <summary>
        /// 時間外（監視用）データCalculaterです。
        /// </summary>
        private OutTimeLineDataCalculater _outTime;

        /// <summary>
        /// 時間内（機器制御）データCalculaterを取得します。
        /// </summary>
        public InTimeLineDataCalculater InTime
        {
            get
            {
                return this._inTime;
            }
        }

        /// <summary>
        /// 時間外（監視用）データCalculaterを取得します。
        /// </summary>
        public OutTimeLineDataCalculater OutTime
        {
            get
            {
                return this._outTime;
            }
        }

        /// <summary>
        /// 回線データクラスコンストラクタです。
        /// </summary>
        /// <param name="debugger">ログ出力クラス</param>
        private LineDataCalculater(IDebugger debugger) : base(debugger)
        {
            // Runs once, with the first debugger. Later Instance calls on this class do not come
            // through here, so this path does not hand the newer debugger to the two child
            // calculators.
            this._inTime = InTimeLineDataCalculater.Instance(debugger);
            this._outTime = OutTimeLineDataCalculater.Instance(debugger);
        }

        /// <summary>
        /// シングルトンとしてのインスタンスです。
        /// </summary>
        /// <param name="debugger">ログ出力クラス</param>
        /// <returns>LineDataCalculaterクラス</returns>
        public static LineDataCalculater Instance(IDebugger debugger)
        {
            if (_instance == null)
            {
                _instance = new LineDataCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }

            return _instance;
        }
    }
}
