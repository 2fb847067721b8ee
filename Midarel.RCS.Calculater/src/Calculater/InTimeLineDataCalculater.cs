/*
 * Computes in-time system line data values. Each method multiplies a fan total, horsepower, heater
 * value or unit count by a run time or conversion value, or sums weighted heater pairs, then logs
 * through Debugger.AddLog keyed by group number and returns the value. Total adds four such values
 * into one. One shared instance is kept in a static field, and its debugger is replaced on each
 * Instance call.
 */
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 時間内系統データ計算クラス
    /// </summary>
    public class InTimeLineDataCalculater : AbstractDebuggableCalculater
    {
        /// <summary>
        /// システムデータクラスのインスタンスを保持
        /// </summary>
        private static InTimeLineDataCalculater _instance;

        /// <summary>
        /// クラスのインスタンスを初期化
        /// </summary>
        private InTimeLineDataCalculater(IDebugger debugger) :
            base(debugger) { }

        /// <summary>
        /// クラスのインスタンスを取得
        /// </summary>
        /// <returns>システムデータ計算処理クラスのインスタンス</returns>
        public static InTimeLineDataCalculater Instance(IDebugger debugger)
        {
            // Creates the instance on first use. Later calls swap in the given debugger and return
            // the same object.
            if (_instance == null)
            {
                _instance = new InTimeLineDataCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }

            return _instance;
        }


        #region "時間内系統データ計算処理"

        /// <summary>
        /// 時間内室内運転時間を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="groupIndoorFanMotor">室内ファン定格出力総和</param>
        /// <param name="runTime">運転時間</param>
        /// <returns>時間内室内ファン総和</returns>
        [Debuggable(true, "系統データ：時間内室内運転時間[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float IndoorRunTime(int groupNo, float groupIndoorFanMotor, float runTime)
        {
            // Fan total times run time, for example 1.5 × 4 = 6.
            float lineData = groupIndoorFanMotor * runTime;
            Debugger.AddLog(groupNo, lineData, groupIndoorFanMotor, runTime);

            return lineData;
        }

        /// <summary>
        /// 時間内室外運転時間を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="horsePower">室外機馬力数</param>
        /// <param name="runTime">運転時間</param>
        /// <returns>時間内室外機馬力数運転時間</returns>
        [Debuggable(true, "系統データ：時間内室外運転時間[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float OutdoorRunTime(int groupNo, float horsePower, float runTime)
        {
            // Horsepower times run time, for example 8 × 2 = 16.
            float lineData = horsePower * runTime;
            Debugger.AddLog(groupNo, lineData, horsePower, runTime);

            return lineData;
        }

        /// <summary>
        /// 時間内ファン按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="groupIndoorFanMotor">室内ファン定格出力総和</param>
        /// <param name="fanRunTimeConversion">ファン稼働時換算係数</param>
        /// <returns>時間内ファン按分係数</returns>
        [Debuggable(true, "系統データ：時間内ファン按分係数[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float FanFactor(int groupNo, float groupIndoorFanMotor, float fanRunTimeConversion)
        {
            // Uses the converted fan run time in place of raw run time, for example 1.2 × 3 = 3.6.
            float lineData = groupIndoorFanMotor * fanRunTimeConversion;
            Debugger.AddLog(groupNo, lineData, groupIndoorFanMotor, fanRunTimeConversion);

            return lineData;
        }

        /// <summary>
        /// 時間内室内ヒータ按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="groupHeater">統合機器除外電力(ヒータ)</param>
        /// <param name="heaterTime">温水運転時間</param>
        /// <returns>時間内室内ヒータ按分係数</returns>
        [Debuggable(true, "系統データ：時間内室内ヒータ按分係数[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float IndoorHeaterFactor(int groupNo, float groupHeater, float heaterTime)
        {
            // Heater value times hot-water time, for example 2 × 1 = 2.
            float lineData = groupHeater * heaterTime;
            Debugger.AddLog(groupNo, lineData, groupHeater, heaterTime);

            return lineData;
        }

        /// <summary>
        /// 時間内コンプ按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="horsePower">室外機馬力数</param>
        /// <param name="kwFactor">kW換算係数</param>
        /// <param name="compRunTimeConversion">コンプ稼働時間換算係数</param>
        /// <returns>時間内コンプ按分係数</returns>
        [Debuggable(true, "系統データ：時間内コンプ按分係数[室内機グループ番号={0}]",
            "{0} = {1} * {2} * {3}")]
        public float CompFactor(int groupNo, float horsePower,
            float kwFactor, float compRunTimeConversion)
        {
            // Horsepower, kW factor and converted compressor time are multiplied, for example 10 ×
            // 0.5 × 2 = 10.
            float lineData =
                horsePower * kwFactor * compRunTimeConversion;
            Debugger.AddLog(groupNo, lineData, horsePower, kwFactor, compRunTimeConversion);

            return lineData;
        }

        /// <summary>
        /// 時間内マルチの室外ヒータ按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室外機グループ番号</param>
        /// <param name="heater1">三方弁１サーモＯＮ電力値</param>
        /// <param name="heater2">三方弁２サーモＯＮ電力値</param>
        /// <param name="heater3">三方弁３サーモＯＮ電力値</param>
        /// <param name="operation1">三方弁１切サーモＯＦＦ時の運転時間</param>
        /// <param name="operation2">三方弁２切サーモＯＦＦ時の運転時間</param>
        /// <param name="operation3">三方弁３切サーモＯＦＦ時の運転時間</param>
        /// <returns>時間内マルチ機種の室外ヒータ按分係数</returns>
        [Debuggable(true, "系統データ：時間内マルチの室外ヒータ按分係数[室外機グループ番号={0}]",
            "{0} = {1} * {2} + {3} * {4} + {5} * {6}")]
        public float MultiOutdoorHeaterFactor(int groupNo,
            float heater1, float heater2, float heater3,
            float operation1, float operation2, float operation3)
        {
            // Sums three heater-times-time pairs, for example 2×1 + 3×0.5 + 0×4 = 3.5. The log
            // receives the operands interleaved by pair.
            float lineData =
                heater1 * operation1 + heater2 * operation2 + heater3 * operation3;
            Debugger.AddLog(groupNo, lineData, heater1, operation1, heater2, operation2, heater3, operation3);

            return lineData;
        }

        /// <summary>
        /// 時間内カスタムの室外ヒータ按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室外機グループ番号</param>
        /// <param name="outdoorHeater">室外機グループ合算ヒータ(W)</param>
        /// <param name="heaterTime">ヒータ運転時間</param>
        /// <returns>時間内カスタム機種の室外ヒータ按分係数</returns>
        [Debuggable(true, "系統データ：時間内カスタムの室外ヒータ按分係数[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float CustomOutdoorHeaterFactor(int groupNo, float outdoorHeater, float heaterTime)
        {
            // Combined outdoor heater times heater run time, for example 3 × 0.5 = 1.5.
            float lineData =
                outdoorHeater * heaterTime;
            Debugger.AddLog(groupNo, lineData, outdoorHeater, heaterTime);

            return lineData;
        }

        /// <summary>
        /// 時間内室内運転時間按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室外機グループ番号</param>
        /// <param name="interfaceIndoorGroup">室内側機器統合台数</param>
        /// <param name="runTime">運転時間</param>
        /// <returns>端子台室内運転時間按分係数総和</returns>
        [Debuggable(true, "系統データ：時間内室内運転時間按分係数[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float IndoorRunTimeFactor(int groupNo,
            float interfaceIndoorGroup, float runTime)
        {
            // Unit count times run time, for example 3 × 2.5 = 7.5.
            float lineData =
                interfaceIndoorGroup * runTime;
            Debugger.AddLog(groupNo, lineData, interfaceIndoorGroup, runTime);

            return lineData;
        }

        /// <summary>
        /// 時間内室外運転時間按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室外機グループ番号</param>
        /// <param name="interfaceIndoorGroup">室外側機器統合台数</param>
        /// <param name="runTime">運転時間</param>
        /// <returns>時間内端子台室外運転時間按分係数</returns>
        [Debuggable(true, "系統データ：時間内室外運転時間按分係数[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float OutdoorRunTimeFactor(int groupNo,
            float interfaceIndoorGroup, float runTime)
        {
            // This is the same product, applied to the outdoor count passed in.
            float lineData =
                interfaceIndoorGroup * runTime;
            Debugger.AddLog(groupNo, lineData, interfaceIndoorGroup, runTime);

            return lineData;
        }

        /// <summary>
        /// 時間内系統データの合計値を求めます。
        /// </summary>
        /// <param name="groupNo">室外機グループ番号</param>
        /// <param name="lineData1">時間内室内運転時間</param>
        /// <param name="lineData2">時間内室外運転時間</param>
        /// <param name="lineData3">時間内ファン按分係数</param>
        /// <param name="lineData4">ヒータ按分係数</param>
        /// <returns>時間内系統データ合計値</returns>
        [Debuggable(true, "系統データ：時間内合計値[室内機グループ番号={0}]",
            "{0} = {1} + {2} + {3} + {4}")]
        public float Total(int groupNo,
            float lineData1, float lineData2, float lineData3, float lineData4)
        {
            // A plain sum of the four values with no weighting, for example 6 + 16 + 3.6 + 2 =
            // 27.6.
            float lineData = lineData1 + lineData2 + lineData3 + lineData4;
            Debugger.AddLog(groupNo, lineData, lineData1, lineData2, lineData3, lineData4);

            return lineData;
        }
        #endregion
    }
}
