/*
 * Computes the out-of-hours apportioning factors for an indoor unit group. Each factor is a plain
 * product of the values the caller passes in, except the multi outdoor heater factor, which is a
 * sum of three products. Every method follows the same three steps: compute the float result, hand
 * the group number, the result and the operands to the shared Debugger, then return the result.
 * The class is a lazily created singleton reached only through Instance. Each Instance call
 * rebinds the one shared object's Debugger, so every holder of the instance logs to the debugger
 * passed most recently. No method checks its inputs, and a zero operand simply gives a zero
 * factor.
 */
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    public class OutTimeFactorCalculater : AbstractDebuggableCalculater
    {
        #region フィールド
        /// <summary>
        /// The single shared instance. It is null until the first Instance call and is reused by
        /// every later call.
        /// </summary>
        private static OutTimeFactorCalculater _instance;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 時間外按分係数計算機オブジェクトを生成します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        private OutTimeFactorCalculater(IDebugger debugger) : base(debugger)
        {
        }
        #endregion


        #region メソッド
        /// <summary>
        /// 時間外計算機のインスタンスを取得します。
        /// </summary>
        /// <param name="debugger">デバッガ</param>
        /// <returns>時間外計算機</returns>
        public static OutTimeFactorCalculater Instance(IDebugger debugger)
        {
            // The first call creates the object with the given debugger. Later calls keep the same
            // object and only swap its Debugger, so a caller holding an earlier reference now logs
            // to the new debugger too.
            if (_instance == null)
            {
                _instance = new OutTimeFactorCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }
            return _instance;
        }

        /// <summary>
        /// ファン按分係数を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="groupFanMotor">室内機グループファンモータ容量</param>
        /// <param name="fanRunTimeConversion">時間外ファン運転時間換算値</param>
        [Debuggable(true, "時間外ファン按分係数[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float FanFactor(int groupNo, float groupFanMotor, float fanRunTimeConversion)
        {
            // Example: a fan motor capacity of 0.4 and a conversion value of 25 give a factor of
            // 10.
            float factor = groupFanMotor * fanRunTimeConversion;

            // The operands are passed in the order of the attribute's formula placeholders; keep
            // the two in step when changing either.
            Debugger.AddLog(groupNo, factor, groupFanMotor, fanRunTimeConversion);

            return factor;
        }

        /// <summary>
        /// コンプ按分係数を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="horsePower">室内機グループ馬力</param>
        /// <param name="kwConversion">室内機グループ容量換算値</param>
        /// <param name="compRunTimeConversion">時間外コンプ運転時間換算値</param>
        [Debuggable(true, "時間外コンプ按分係数[室内機グループ番号={0}]", "{0} = {1} * {2} * {3}")]
        public float CompFactor(int groupNo, float horsePower, float kwConversion, float compRunTimeConversion)
        {
            // A three-way product: horsePower 5, kwConversion 2.8 and compRunTimeConversion 10
            // give 140.
            float factor = horsePower * kwConversion * compRunTimeConversion;

            Debugger.AddLog(groupNo, factor, horsePower, kwConversion, compRunTimeConversion);

            return factor;
        }


        /// <summary>
        /// 室外機グループ別時間外＿室内運転時間を算出します
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="horsePower">室内機グループ馬力</param>
        /// <param name="kwConversion">室内機グループ容量換算値</param>
        /// <param name="operationTime">室内機グループ運転時間</param>
        /// <param name="correct">補正係数</param>
        [Debuggable(true, "時間外室内運転時間[室内機グループ番号={0}]", "{0} = {1} * {2} * {3} * {4}")]
        public float IndoorOperationTime(int groupNo, float horsePower, float kwConversion, float operationTime,
            float correct)
        {

            // correct scales the product of the other three operands. A correct of 1 leaves it
            // unchanged, e.g. 4 * 2 * 3 * 1 = 24.
            float factor = horsePower * kwConversion * operationTime * correct;

            Debugger.AddLog(groupNo, factor, horsePower, kwConversion, operationTime, correct);

            return factor;
        }
        /// <summary>
        /// 室外機グループ別時間外＿室外運転時間を算出します
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="groupFanMotor">室内機グループ馬力</param>
        /// <param name="operationTime">室内機グループ運転時間</param>
        [Debuggable(true, "時間外室外運転時間[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float OutdoorOperationTime(int groupNo, float groupFanMotor, float operationTime)
        {
            // The product of the first operand and the operation time, e.g. 2 * 6 = 12.
            float factor = groupFanMotor * operationTime;

            Debugger.AddLog(groupNo, factor, groupFanMotor, operationTime);

            return factor;
        }

        /// <summary>
        /// 室外機グループ別時間外＿室内ヒータ按分係数を算出します
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="indoorHeater">室内機グループヒータ</param>
        /// <param name="operationTime">室内機グループ運転時間</param>
        [Debuggable(true, "時間外室内ヒータ按分係数[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float IndoorHeaterFactor(int groupNo, float indoorHeater, float operationTime)
        {
            // Heater value times operation time. A group passed with a heater value of 0 yields a
            // zero factor.
            float factor = indoorHeater * operationTime;

            Debugger.AddLog(groupNo, factor, indoorHeater, operationTime);

            return factor;
        }

        /// <summary>
        /// 室外機グループ別時間外＿室外ヒータ按分係数（マルチ）を算出します
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="heater1">室外１系統ヒータ</param>
        /// <param name="heater2">室外２系統ヒータ</param>
        /// <param name="heater3">室外３系統ヒータ</param>
        /// <param name="operation1">室外１系統運転時間</param>
        /// <param name="operation2">室外２系統運転時間</param>
        /// <param name="operation3">室外３系統運転時間</param>
        [Debuggable(true, "マルチ機種の時間外室外ヒータ按分係数[室外機グループ番号={0}]", "{0} = {1} * {2} + {3} * {4} + {5} * {6}")]
        public float MultiOutdoorHeaterFactor(int groupNo, float heater1, float heater2, float heater3,
            float operation1, float operation2, float operation3)
        {
            // The heater times the run time for each of the three outdoor systems, summed. A
            // system passed as 0 drops out, e.g. 2 * 3 + 1 * 4 + 0 * 0 = 10.
            float factor = heater1 * operation1 + heater2 * operation2 + heater3 * operation3;

            // Logged interleaved as heater1, operation1, heater2 and so on, to match the {1} * {2}
            // + {3} * {4} + {5} * {6} pattern rather than the parameter order.
            Debugger.AddLog(groupNo, factor, heater1, operation1, heater2, operation2, heater3, operation3);

            return factor;
        }

        /// <summary>
        /// 室外機グループ別時間外＿室外ヒータ按分係数（カスタム）を算出します
        /// </summary>
        /// <param name="groupNo">室外機グループ番号</param>
        /// <param name="heater">室内機グループヒータ</param>
        /// <param name="operationTime">室内機グループ運転時間</param>
        [Debuggable(true, "カスタム機種の時間外室外ヒータ按分係数[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float CustomOutdoorHeaterFactor(int groupNo, float heater, float operationTime)
        {
            // The single-system counterpart of MultiOutdoorHeaterFactor: one heater value times
            // one run time, e.g. 3 * 5 = 15.
            float factor = heater * operationTime;

            Debugger.AddLog(groupNo, factor, heater, operationTime);

            return factor;
        }


        #endregion

        /// <summary>
        /// 室外機グループ別時間外＿室内運転時間按分係数総和を算出します
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="interfaceIndoorGroup">室内機グループ.室内機グループ馬力 *室内機グループ.室内機グループ容量</param>
        /// <param name="operationTime">室外機グループ.室外機グループ運転時間</param>
        [Debuggable(true, "時間外＿室内運転時間按分係数総和[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float InterfaceIndoorFactor(int groupNo, float interfaceIndoorGroup, float operationTime)
        {
            // The group value arrives as one operand, so any horse power and capacity product must
            // already be formed by the caller. Only the run time is applied here.
            float factor = interfaceIndoorGroup * operationTime;
            Debugger.AddLog(groupNo, factor, interfaceIndoorGroup, operationTime);

            return factor;
        }

        /// <summary>
        /// 室外機グループ別時間外＿室外運転時間按分係数総和を算出します
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="interfaceOutdoorUnit">室外機グループ馬力</param>
        /// <param name="operationTime">室外機グループ運転時間</param>
        [Debuggable(true, "時間外＿室外運転時間按分係数総和[室内機グループ番号={0}]", "{0} = {1} * {2}")]
        public float InterfaceOutdoorFactor(int groupNo, float interfaceOutdoorUnit, float operationTime)
        {
            // Same shape as InterfaceIndoorFactor, applied to the outdoor value, e.g. 8 * 5 = 40.
            float factor = interfaceOutdoorUnit * operationTime;
            Debugger.AddLog(groupNo, factor, interfaceOutdoorUnit, operationTime);

            return factor;
        }
    }
}
