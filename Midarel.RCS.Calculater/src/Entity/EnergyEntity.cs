/*
 * Holds energy figures in two fixed four-slot Single arrays, one for the in-hours period and one
 * for the out-of-hours period. In each array slot 0 is S code, 1 fan, 2 heater and 3 crank. Each
 * named property reads or writes one slot. The two totals add up their whole array on every read
 * instead of storing a sum, so they always reflect the current slot values.
 */
using System;

using Midarel.RCS.Attribute;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// エネルギークラス
    /// </summary>
    public class EnergyEntity : BasicEntity
    {
        #region プロパティの実装
        /// <summary>
        /// 時間内[Ｓコード]
        /// </summary>
        [Debuggable(true, "時間内Sコード")]
        public Single InTimeSCode
        {
            get { return _inTime[0]; }
            set { _inTime[0] = value; }
        }

        /// <summary>
        /// 時間内[ファン]
        /// </summary>
        [Debuggable(true, "時間内ファン")]
        public Single InTimeFan
        {
            get { return _inTime[1]; }
            set { _inTime[1] = value; }
        }

        /// <summary>
        /// 時間内[ヒータ]
        /// </summary>
        [Debuggable(true, "時間内ヒータ")]
        public Single InTimeHeater
        {
            get { return _inTime[2]; }
            set { _inTime[2] = value; }
        }

        /// <summary>
        /// 時間内[クランク]
        /// </summary>
        [Debuggable(true, "時間内クランク")]
        public Single InTimeCrank
        {
            get { return _inTime[3]; }
            set { _inTime[3] = value; }
        }

        /// <summary>
        /// 時間外[Ｓコード]
        /// </summary>
        public Single OutTimeSCode
        {
            get { return _outTime[0]; }
            set { _outTime[0] = value; }
        }

        /// <summary>
        /// 時間外[ファン]
        /// </summary>
        [Debuggable(true, "時間外ファン")]
        public Single OutTimeFan
        {
            get { return _outTime[1]; }
            set { _outTime[1] = value; }
        }

        /// <summary>
        /// 時間外[ヒータ]
        /// </summary>
        [Debuggable(true, "時間外ヒータ")]
        public Single OutTimeHeater
        {
            get { return _outTime[2]; }
            set { _outTime[2] = value; }
        }

        /// <summary>
        /// 時間外[クランク]
        /// </summary>
        [Debuggable(true, "時間外クランク")]
        public Single OutTimeCrank
        {
            get { return _outTime[3]; }
            set { _outTime[3] = value; }
        }

        /// <summary>
        /// 時間内の総消費電力量
        /// </summary>
        [Debuggable(true, "時間内の総消費電力量")]
        public Single InTimeTotal
        {
            get {
                // Sums all four in-hours slots in index order; for example 1.5, 0.5, 0 and 0.25
                // give 2.25. Single-precision rounding applies, so very large totals can lose
                // small contributions.
                Single ret = 0;
                for (int i = 0; i <= _inTime.Length - 1; i++)
                {
                    ret += _inTime[i];
                }
                return ret;
            }
        }

        /// <summary>
        /// 時間外の総消費電力量
        /// </summary>
        [Debuggable(true, "時間外の総消費電力量")]
        public Single OutTimeTotal
        {
            get
            {
                // The same sum over the out-of-hours array; while all slots hold their initial 0,
                // the total is 0.
                Single ret = 0;
                for (int i = 0; i <= _outTime.Length - 1; i++)
                {
                    ret += _outTime[i];
                }
                return ret;
            }
        }
        #endregion

        /// <summary>
        /// Both arrays are created per instance with four zeros, so the totals start at 0 and slot
        /// indices 0 to 3 are valid. Every getter and setter above depends on that length of four.
        /// </summary>
        private Single[] _inTime = new Single[4] {0,0,0,0};
        private Single[] _outTime = new Single[4] { 0, 0, 0, 0 };
    }
}
