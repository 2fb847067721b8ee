/*
 * Divides group line data by rated values. Operating times and heater times are divided by the
 * unit count, and compressor or fan run-time conversions are divided by a capacity times the unit
 * count. Each method performs one float division, logs the group number, the result and the
 * operands to the shared Debugger in the order of its Debuggable formula, and returns the result.
 * The divisors are not checked, so a zero unit count or capacity gives infinity or NaN under float
 * arithmetic rather than an exception. Instance hands out one lazily created object and rebinds
 * its Debugger on each call.
 */
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 定格値除算計算機のクラスです。
    /// </summary>
    public class RatedDivideCalculater : AbstractDebuggableCalculater
    {
        #region フィールド
        /// <summary>
        /// The instance shared through Instance.
        /// </summary>
        private static RatedDivideCalculater _instance;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 定格値除算計算機の初期化
        /// </summary>
        public RatedDivideCalculater(IDebugger debugger) : base(debugger) { }
        #endregion

        #region メソッド
        /// <summary>
        /// 定格値除算計算機のインスタンスを返します。
        /// </summary>
        public static RatedDivideCalculater Instance(IDebugger debugger)
        {
            // Creates the shared object on the first call; later calls only replace its Debugger.
            // The constructor is public, so an object built with new is separate from this shared
            // one.
            if (_instance == null)
            {
                _instance = new RatedDivideCalculater(debugger);
            }
            else
            {
                _instance.Debugger = debugger;
            }
            return _instance;
        }

        /// <summary>
        /// 定格値除算：運転時間を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="operation">系統データ.運転時間</param>
        /// <param name="unitCount">系統データ.ユニット台数</param>
        [Debuggable(true, "定格値除算:運転時間[室内機グループ番号={0}]", "{0} = {1} / {2}")]
        public float TotalOperation(int groupNo, float operation, int unitCount)
        {
            // The int unitCount is promoted to float, so this is real division rather than integer
            // division, e.g. 10 / 4 = 2.5.
            float total = operation / unitCount;

            Debugger.AddLog(groupNo, total, operation, unitCount);

            return total;
        }

        /// <summary>
        /// 定格値除算：時間内運転時間を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="operation">系統データ.時間内運転時間</param>
        /// <param name="unitCount">系統データ.ユニット台数</param>
        [Debuggable(true, "定格値除算:時間内運転時間[室内機グループ番号={0}]", "{0} = {1} / {2}")]
        public float InTimeOperation(int groupNo, float operation, int unitCount)
        {
            // The same per-unit division, applied to the in-hours operation time.
            float inTimeOperation = operation / unitCount;

            Debugger.AddLog(groupNo, inTimeOperation, operation, unitCount);

            return inTimeOperation;
        }

        /// <summary>
        /// 定格値除算：時間外運転時間を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="operation">系統データ.時間外運転時間</param>
        /// <param name="unitCount">系統データ.ユニット台数</param>
        [Debuggable(true, "定格値除算:時間外運転時間[室内機グループ番号={0}]", "{0} = {1} / {2}")]
        public float OutTimeOperation(int groupNo, float operation, int unitCount)
        {
            // The same per-unit division, applied to the out-of-hours operation time.
            float outTimeOperation = operation / unitCount;

            Debugger.AddLog(groupNo, outTimeOperation, operation, unitCount);

            return outTimeOperation;
        }

        /// <summary>
        /// 定格値除算：時間内コンプ運転時間換算値を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="compRunTimeConversion">系統データ.時間内コンプ運転時間換算値</param>
        /// <param name="scode">系統データ.室内機合計能力</param>
        /// <param name="unitCount">系統データ.ユニット台数</param>
        [Debuggable(true, "定格値除算:時間内コンプ運転時間換算値[室内機グループ番号={0}]", "{0} = {1} / ({2} * {3})")]
        public float InTimeCompRunTimeConversion(int groupNo, float compRunTimeConversion, float scode, int unitCount)
        {
            // The multiplication in the parentheses is done first, in float, e.g. 60 / (5 * 3) =
            // 4.
            float inTimeCompRunTimeConversion = compRunTimeConversion / (scode * unitCount);

            Debugger.AddLog(groupNo, inTimeCompRunTimeConversion, compRunTimeConversion, scode, unitCount);

            return inTimeCompRunTimeConversion;
        }

        /// <summary>
        /// 定格値除算：時間外コンプ運転時間換算値を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="compRunTimeConversion">系統データ.時間外コンプ運転時間換算値</param>
        /// <param name="scode">系統データ.室内機合計能力</param>
        /// <param name="unitCount">系統データ.ユニット台数</param>
        [Debuggable(true, "定格値除算:時間外コンプ運転時間換算値[室内機グループ番号={0}]", "{0} = {1} / ({2} * {3})")]
        public float OutTimeCompRunTimeConversion(int groupNo, float compRunTimeConversion, float scode, int unitCount)
        {
            // 時間外コンプ運転時間換算値
            float outTimeCompRunTimeConversion = compRunTimeConversion / (scode * unitCount);

            // Uses the same formula as InTimeCompRunTimeConversion, here with the out-of-hours
            // value.
            Debugger.AddLog(groupNo, outTimeCompRunTimeConversion, compRunTimeConversion, scode, unitCount);

            return outTimeCompRunTimeConversion;
        }

        /// <summary>
        /// 定格値除算：時間内ファン運転時間換算値を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="fanRunTimeConversion">系統データ.時間内ファン運転時間換算値</param>
        /// <param name="fantap">系統データ.室内機ファンモータ容量</param>
        /// <param name="unitCount">系統データ.ユニット台数</param>
        [Debuggable(true, "定格値除算:時間内ファン運転時間換算値[室内機グループ番号={0}]", "{0} = {1} / ({2} * {3})")]
        public float InTimeFanRunTimeConversion(int groupNo, float fanRunTimeConversion, float fantap, int unitCount)
        {
            // The fan conversion is divided by fantap times the unit count, e.g. 20 / (0.5 * 4) =
            // 10.
            float inTimeFanRunTimeConversion = fanRunTimeConversion / (fantap * unitCount);

            Debugger.AddLog(groupNo, inTimeFanRunTimeConversion, fanRunTimeConversion, fantap, unitCount);

            return inTimeFanRunTimeConversion;
        }

        /// <summary>
        /// 定格値除算：時間外ファン運転時間換算値を算出します。
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="compRunTimeConversion">系統データ.時間外ファン運転時間換算値</param>
        /// <param name="scode">系統データ.室内機ファンモータ容量</param>
        /// <param name="unitCount">系統データ.ユニット台数</param>
        [Debuggable(true, "定格値除算:時間外ファン運転時間換算値[室内機グループ番号={0}]", "{0} = {1} / ({2} * {3})")]
        public float OutTimeFanRunTimeConversion(int groupNo, float compRunTimeConversion, float scode, int unitCount)
        {
            // The same formula as InTimeFanRunTimeConversion: the value is divided by the second
            // operand times the unit count.
            float outTimeFanRunTimeConversion = compRunTimeConversion / (scode * unitCount);

            Debugger.AddLog(groupNo, outTimeFanRunTimeConversion, compRunTimeConversion, scode, unitCount);

            return outTimeFanRunTimeConversion;
        }



        /// <summary>
        /// （ヒータ除算）定格値除算：時間内室内ヒータ通電時間
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="indoorHeaterTime">系統データ.時間内室内ヒータ通電時間</param>
        /// <param name="unitCount">系統データ.ユニット台数</param>
        [Debuggable(true, "定格値除算:時間内室内ヒータ通電時間[室内機グループ番号={0}]", "{0} = {1} / {2}")]
        public float InTimeIndoorHeaterTime(int groupNo, float indoorHeaterTime, int unitCount)
        {
            // 時間内室内ヒータ通電時間
            float inTimeIndoorHeaterTime = indoorHeaterTime / unitCount;

            // Logs the per-unit heater time, e.g. 9 / 3 = 3.
            Debugger.AddLog(groupNo, inTimeIndoorHeaterTime, indoorHeaterTime, unitCount);

            return inTimeIndoorHeaterTime;
        }

        /// <summary>
        /// （ヒータ除算）定格値除算：時間外室内ヒータ通電時間
        /// </summary>
        /// <param name="groupNo">室内機グループ番号</param>
        /// <param name="indoorHeaterTime">系統データ.時間外室内ヒータ通電時間</param>
        /// <param name="unitCount">系統データ.ユニット台数</param>
        [Debuggable(true, "定格値除算:時間外室内ヒータ通電時間[室内機グループ番号={0}]", "{0} = {1} / {2}")]
        public float OutTimeIndoorHeaterTime(int groupNo, float indoorHeaterTime, int unitCount)
        {
            // 時間外室内ヒータ通電時間
            float outTimeIndoorHeaterTime = indoorHeaterTime / unitCount;

            // Logs the per-unit out-of-hours heater time, computed the same way as the in-hours
            // one.
            Debugger.AddLog(groupNo, outTimeIndoorHeaterTime, indoorHeaterTime, unitCount);

            return outTimeIndoorHeaterTime;
        }

        #endregion
    }
}
