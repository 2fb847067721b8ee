/*
 * Keeps a meter number and twelve Single per-pulse factors under a meter key number. The factors
 * cover group indoor units, interfaces, outdoor units and three other consumers. Entries are
 * ordered by the key number. The constructors set only the key, leaving the meter number and every
 * factor at 0 until assigned. The collection's lookup finds an entry from a probe built with that
 * key alone.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 電力計マップ用Entityクラス
    /// </summary>
    public class WhmMapEntity : IDefinition, IComparable, IComparable<WhmMapEntity>
    {
        #region プロパティ
        /// <summary>
        /// Sort and lookup key, distinct from MeterNo; entries are found by this value, not by the
        /// meter number.
        /// </summary>
        private Int32 _no;

        /// <summary>
        /// 電力計Noキー
        /// </summary>
        public Int32 No
        {
            get { return _no; }
            set { _no = value; }
        }

        /// <summary>
        /// Not compared, so several keys may share one meter number and still be told apart by No.
        /// </summary>
        private Int32 _meterNo;

        /// <summary>
        /// 計器No
        /// </summary>
        public Int32 MeterNo
        {
            get { return _meterNo; }
            set { _meterNo = value; }
        }

        /// <summary>
        /// This and each factor below is a plain stored Single with no range check, left at 0 by
        /// the constructor until assigned.
        /// </summary>
        private Single _groupIndoorHP;

        /// <summary>
        /// 冷媒系統グループ室内機消費電力量パルス(kWh/PULSE)
        /// </summary>
        public Single GroupIndoorHP
        {
            get { return _groupIndoorHP; }
            set { _groupIndoorHP = value; }
        }

        /// <summary>
        /// The fan motor factor and the heater factor are held in separate fields; nothing in this
        /// class adds them together.
        /// </summary>
        private Single _groupIndoorFanMotor;

        /// <summary>
        /// 冷媒系統グループ室内機冷暖切替用ヒータ等その他消費電力量パルス＜ファンモータ＞(kWh/PULSE)
        /// </summary>
        public Single GroupIndoorFanMotor
        {
            get { return _groupIndoorFanMotor; }
            set { _groupIndoorFanMotor = value; }
        }

        private Single _groupIndoorHeater;

        /// <summary>
        /// 冷媒系統グループ室内機冷暖切替用ヒータ等その他消費電力量パルス＜ヒーター＞(kWh/PULSE)
        /// </summary>
        public Single GroupIndoorHeater
        {
            get { return _groupIndoorHeater; }
            set { _groupIndoorHeater = value; }
        }

        /// <summary>
        /// Kept apart from OutdoorHeater; the two are independent values.
        /// </summary>
        private Single _groupOutdoorHeater;

        /// <summary>
        /// 冷媒系統グループ室外機クランクケースヒータ消費電力量パルス(kWh/PULSE)
        /// </summary>
        public Single GroupOutdoorHeater
        {
            get { return _groupOutdoorHeater; }
            set { _groupOutdoorHeater = value; }
        }

        /// <summary>
        /// InterfaceIndoor and InterfaceIndoorGroup are independent stored values; setting one does
        /// not change the other.
        /// </summary>
        private Single _interfaceIndoor;

        /// <summary>
        /// インターフェース室内機消費電力量パルス(kWh/PULSE)
        /// </summary>
        public Single InterfaceIndoor
        {
            get { return _interfaceIndoor; }
            set { _interfaceIndoor = value; }
        }

        private Single _outdoorHP;

        /// <summary>
        /// 室外機消費電力量パルス(kWh/PULSE)
        /// </summary>
        public Single OutdoorHP
        {
            get { return _outdoorHP; }
            set { _outdoorHP = value; }
        }

        private Single _outdoorHeater;

        /// <summary>
        /// 室外機クランクケースヒータ消費電力量パルス(kWh/PULSE)
        /// </summary>
        public Single OutdoorHeater
        {
            get { return _outdoorHeater; }
            set { _outdoorHeater = value; }
        }

        private Single _interfaceIndoorGroup;

        /// <summary>
        /// インターフェース室内機グループ電力量(kWh/PULSE)
        /// </summary>
        public Single InterfaceIndoorGroup
        {
            get { return _interfaceIndoorGroup; }
            set { _interfaceIndoorGroup = value; }
        }
        
        /// <summary>
        /// The outdoor group and outdoor unit interface factors are likewise separate fields.
        /// </summary>
        private Single _interfaceOutdoorGroup;

        /// <summary>
        /// インターフェース室外機グループ電力量(kWh/PULSE)
        /// </summary>
        public Single InterfaceOutdoorGroup
        {
            get { return _interfaceOutdoorGroup; }
            set { _interfaceOutdoorGroup = value; }
        }
        
        private Single _interfaceOutdoorUnit;

        /// <summary>
        /// インターフェース室外機ユニット電力量(kWh/PULSE)
        /// </summary>
        public Single InterfaceOutdoorUnit
        {
            get { return _interfaceOutdoorUnit; }
            set { _interfaceOutdoorUnit = value; }
        }

        /// <summary>
        /// Heater1 to Heater3 are separate values with the same 0 default; no property here
        /// combines them.
        /// </summary>
        private Single _heater1;

        /// <summary>
        /// その他消費電力１
        /// </summary>
        public Single Heater1
        {
            get { return _heater1; }
            set { _heater1 = value; }
        }
        
        private Single _heater2;

        /// <summary>
        /// その他消費電力２
        /// </summary>
        public Single Heater2
        {
            get { return _heater2; }
            set { _heater2 = value; }
        }
        
        private Single _heater3;

        /// <summary>
        /// その他消費電力３
        /// </summary>
        public Single Heater3
        {
            get { return _heater3; }
            set { _heater3 = value; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public WhmMapEntity()
            :this(0)
        {            
        }

        /// <summary>
        /// 指定した値でWhmMapEntityクラスを初期化します。
        /// </summary>
        /// <param name="no">
        /// 電力計Noキー
        /// </param>
        public WhmMapEntity(Int32 no)
        {
            // Only the key is written; the default constructor passes 0, so a new instance has key
            // 0 and every factor 0.
            _no = no;            
        }

        #endregion

        #region 成長性を考慮した実装（IComparable）
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="obj">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentException">objがWhmMapEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null or another type throws ArgumentException.
            if (!(obj is WhmMapEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((WhmMapEntity)obj);
        }
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="other">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentNullException">otherがnull参照です。</exception>
        public Int32 CompareTo(WhmMapEntity other)
        {
            // A typed null throws ArgumentNullException before No is read.
            if (other == null) throw new ArgumentNullException("other");

            // Only the key decides order: key 10 sorts before key 12 whatever their meter numbers
            // or factors.
            return this.No.CompareTo(other.No);
        }
        #endregion
    }
}
