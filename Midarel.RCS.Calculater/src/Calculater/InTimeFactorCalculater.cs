/*
 * Supplies the in-time factor formulas that FactorHelper reaches through FactorCalculater.InTime.
 * Each method multiplies ratings, counts or horsepower by run times or conversion values, logs the
 * result and its inputs with Debugger.AddLog keyed by group number, and returns the result. The
 * Debuggable attribute gives a title and a formula pattern whose operands follow the order AddLog
 * receives them. One instance is kept in a static field and reused.
 */
using Midarel.RCS.Attribute;


namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 時間内ファクター計算クラス
    /// </summary>
    public class InTimeFactorCalculater : AbstractDebuggableCalculater
    {
        /// <summary>
        /// システムデータクラスのインスタンスを保持
        /// </summary>
        private static InTimeFactorCalculater _instance;

        /// <summary>
        /// クラスのインスタンスを初期化
        /// </summary>
        private InTimeFactorCalculater(IDebugger debugger) :
            base(debugger) { }

        /// <summary>
        /// クラスのインスタンスを取得
        /// </summary>
        /// <returns>システムデータ計算処理クラスのインスタンス</returns>
        public static InTimeFactorCalculater Instance(IDebugger debugger)
        {
            // The first call creates the instance. Later calls keep it and replace its Debugger,
            // so logs go to the debugger passed most recently.
            if (_instance == null)
            {
                _instance = new InTimeFactorCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }

            return _instance;
        }


        #region "時間内ファクター計算処理"

        /// <summary>
        /// 時間内ファン按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="groupFanMotor">室内ファン定格出力総和</param>
        /// <param name="fanRunTimeConversion">ファン稼働時換算係数</param>
        /// <returns>時間内ファン按分係数</returns>
        [Debuggable(true, "時間内ファン按分係数[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float FanFactor(int groupNo, float groupFanMotor, float fanRunTimeConversion)
        {
            // For example, a fan rating total of 1.2 × a conversion of 3 gives 3.6.
            float result = groupFanMotor * fanRunTimeConversion;
            Debugger.AddLog(groupNo, result, groupFanMotor, fanRunTimeConversion);

            return result;
        }

        /// <summary>
        /// 時間内コンプ按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="horsePower">室外機馬力数</param>
        /// <param name="kwConversion">kW換算係数</param>
        /// <param name="compRunTimeConversion">コンプ稼働時間換算係数</param>
        /// <returns>時間内コンプ按分係数</returns>
        [Debuggable(true, "時間内コンプ按分係数[室内機グループ番号={0}]",
            "{0} = {1} * {2} * {3}")]
        public float CompFactor(int groupNo, float horsePower,
            float kwConversion, float compRunTimeConversion)
        {
            // The three factors are multiplied together, for example 10 × 0.5 × 2 = 10.
            float result = horsePower * kwConversion * compRunTimeConversion;
            Debugger.AddLog(groupNo, result, horsePower, kwConversion, compRunTimeConversion);

            return result;
        }

        /// <summary>
        /// 時間内室内運転時間を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="horsePower">室外機馬力数</param>
        /// <param name="kwConversion">kW換算係数</param>
        /// <param name="operationTime">運転時間</param>
        /// <param name="correct">出力補正係数</param>
        /// <returns>時間内室内運転時間</returns>
        [Debuggable(true, "時間内室内運転時間[室内機グループ番号={0}]",
            "{0} = {1} * {2} * {3} * {4}")]
        public float IndoorOperationTime(int groupNo, float horsePower,
            float kwConversion, float operationTime, float correct)
        {
            // FactorHelper uses this when ANBUN_MODE is not 1. correct scales the product, for
            // example 4 × 0.5 × 3 × 1.1 = 6.6.
            float result = horsePower * kwConversion * operationTime * correct;
            Debugger.AddLog(groupNo, result, horsePower, kwConversion, operationTime, correct);

            return result;
        }

        /// <summary>
        /// 時間内室外運転時間を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="horsePower">室外機馬力数</param>
        /// <param name="operationTime">運転時間</param>
        /// <returns>時間内室外運転時間</returns>
        [Debuggable(true, "時間内室外運転時間[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float OutdoorOperationTime(int groupNo, float horsePower, float operationTime)
        {
            // This product has no kW factor, for example 8 × 2 = 16.
            float result = horsePower * operationTime;
            Debugger.AddLog(groupNo, result, horsePower, operationTime);

            return result;
        }

        /// <summary>
        /// 時間内室内ヒータ按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="indoorHeater">室内機群統合電力値</param>
        /// <param name="operationTime">温水運転時間</param>
        /// <returns>時間内室内ヒータ按分係数</returns>
        [Debuggable(true, "時間内室内ヒータ按分係数[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float IndoorHeaterFactor(int groupNo, float indoorHeater, float operationTime)
        {
            // The heater value is multiplied by the hot-water run time, for example 1.5 × 2 = 3.
            float result = indoorHeater * operationTime;
            Debugger.AddLog(groupNo, result, indoorHeater, operationTime);

            return result;
        }

        /// <summary>
        /// マルチ機種の時間内室外ヒータ按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室外機グループ番号</param>
        /// <param name="heater1">三方弁１サーモＯＮ電力値</param>
        /// <param name="heater2">三方弁２サーモＯＮ電力値</param>
        /// <param name="heater3">三方弁３サーモＯＮ電力値</param>
        /// <param name="operation1">三方弁１切サーモＯＦＦ時の冷却時間</param>
        /// <param name="operation2">三方弁２切サーモＯＦＦ時の冷却時間</param>
        /// <param name="operation3">三方弁３切サーモＯＦＦ時の冷却時間</param>
        /// <returns>時間内マルチ機種の室外ヒータ按分係数</returns>
        [Debuggable(true, "マルチ機種の時間内室外ヒータ按分係数[室外機グループ番号={0}]",
            "{0} = {1} * {2} + {3} * {4} + {5} * {6}")]
        public float MultiOutdoorHeaterFactor(int groupNo,
            float heater1, float heater2, float heater3,
            float operation1, float operation2, float operation3)
        {
            // Adds three rating-times-time pairs, for example 2×1 + 3×0.5 + 0×4 = 3.5. AddLog
            // receives the values interleaved by pair to match the pattern.
            float result = heater1 * operation1 + heater2 * operation2 + heater3 * operation3;
            Debugger.AddLog(groupNo, result, heater1, operation1, heater2, operation2, heater3, operation3);

            return result;
        }

        /// <summary>
        /// カスタム機種の時間内室外ヒータ按分係数を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="heater">統合機器電力(ヒータ)</param>
        /// <param name="operationTime">(温水)運転時間</param>
        /// <returns>時間内カスタム機種の室外ヒータ按分係数</returns>
        [Debuggable(true, "カスタム機種の時間内室外ヒータ按分係数[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float CustomOutdoorHeaterFactor(int groupNo, float heater, float operationTime)
        {
            // FactorHelper passes whmMap.OutdoorHeater and the report's outdoor heater time.
            float result = heater * operationTime;
            Debugger.AddLog(groupNo, result, heater, operationTime);

            return result;
        }

        /// <summary>
        /// 時間内＿室内運転時間按分係数総和を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="interfaceIndoorGroup">室内側機器統合台数</param>
        /// <param name="operationTime">運転時間</param>
        /// <returns>時間内端子台室内運転時間按分係数総和</returns>
        [Debuggable(true, "時間内＿室内運転時間按分係数総和[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float InterfaceIndoorFactor(int groupNo,
            float interfaceIndoorGroup, float operationTime)
        {
            // Count times run time, for example 2 × 1.5 = 3.
            float result = interfaceIndoorGroup * operationTime;
            Debugger.AddLog(groupNo, result, interfaceIndoorGroup, operationTime);

            return result;
        }

        /// <summary>
        /// 時間内＿室外運転時間按分係数総和を求めます。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="interfaceOutdoorUnit">室外側機器統合台数</param>
        /// <param name="operationTime">運転時間</param>
        /// <returns>時間内端子台室外運転時間按分係数総和</returns>
        [Debuggable(true, "時間内＿室外運転時間按分係数総和[室内機グループ番号={0}]",
            "{0} = {1} * {2}")]
        public float InterfaceOutdoorFactor(int groupNo,
            float interfaceOutdoorUnit, float operationTime)
        {
            // This is the same product with the outdoor unit count, for example 4 × 1.5 = 6.
            float result = interfaceOutdoorUnit * operationTime;
            Debugger.AddLog(groupNo, result, interfaceOutdoorUnit, operationTime);

            return result;
        }

        #endregion
    }
}
