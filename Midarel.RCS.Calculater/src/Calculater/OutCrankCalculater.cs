/*
 * Keeps one shared instance holding the in-time and out-time out-crank calculators, and logs the
 * sum of a group's two heater ratios through its debugger.
 */
using Midarel.RCS.Entity;
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    public class OutCrankCalculater : AbstractDebuggableCalculater
    {
        private static OutCrankCalculater _instance;
        private InTimeOutCrankCalculater _inTime;
        public InTimeOutCrankCalculater InTime
        {
            get { return _inTime; }
        }
        private OutTimeOutCrankCalculater _outTime;
        public OutTimeOutCrankCalculater OutTime
        {
            get { return _outTime; }
        }

        public OutCrankCalculater(IDebugger debugger)
            : base(debugger)
        {
            _inTime = InTimeOutCrankCalculater.Instance(debugger);
            _outTime = OutTimeOutCrankCalculater.Instance(debugger);
        }

        /// <summary>
        /// The first call creates the instance. Later calls only replace this object's Debugger;
        /// the in-time and out-time calculators obtained in the constructor are not fetched again.
        /// </summary>
        public static OutCrankCalculater Instance(IDebugger debugger)
        {
            if (_instance == null)
            {
                _instance = new OutCrankCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }
            return _instance;
        }

        /// <summary>
        /// 100%(実際の値)
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="inTimeRatio">昼の比率</param>
        /// <param name="outTimeRatio">夜の比率</param>
        /// <returns>100%値</returns>
        [Debuggable(true, "室外機ヒータ比率合計[室内機グループ番号={0}]", "{0} = {1} + {2}")]
        public double Ratio(int groupNo, double inTimeRatio, double outTimeRatio)
        {
            double result = inTimeRatio + outTimeRatio;
            Debugger.AddLog(groupNo, result, inTimeRatio, outTimeRatio);
            return result;
        }
    }
}
