/*
 * Describes an outdoor-unit meter mapping: a key number, a meter number, unit type, addressing
 * fields, an outdoor breakdown number and four Single consumption values. There is no explicit
 * constructor, so every field starts at 0. Ordering uses the meter number, but the collection
 * looks entries up by key number through a scan. Sorting a list of these therefore does not affect
 * lookup.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 室外機電力計マップ用Entityクラス
    /// </summary>
    public class WhmOutMapEntity : IDefinition, IComparable, IComparable<WhmOutMapEntity>
    {
        #region プロパティ
        /// <summary>
        /// Lookup key for the collection's scan, yet not part of ordering.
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
        /// The ordering key: two mappings on the same meter compare equal even with different keys.
        /// </summary>
        private Int32 _metorNo;

        /// <summary>
        /// 電力計Noリストに記載しているNo
        /// </summary>
        public Int32 MetorNo
        {
            get { return _metorNo; }
            set { _metorNo = value; }
        }

        private Int32 _unitType;

        /// <summary>
        /// ユニット種別
        /// </summary>
        public Int32 UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        /// <summary>
        /// Refers by number to an entry of the outdoor breakdown number map; no lookup happens in
        /// this class.
        /// </summary>
        private Int32 _outdoorNo;

        /// <summary>
        /// 室外機分の内訳Noマップ（*.ANO）
        /// </summary>
        public Int32 OutdoorNo
        {
            get { return _outdoorNo; }
            set { _outdoorNo = value; }
        }

        private Int32 _localServerNo;

        /// <summary>
        /// ローカルサーバNo
        /// </summary>
        public Int32 LocalServerNo
        {
            get { return _localServerNo; }
            set { _localServerNo = value; }
        }

        private Int32 _interfaceNo;

        /// <summary>
        /// インターフェースNo
        /// </summary>
        public Int32 InterfaceNo
        {
            get { return _interfaceNo; }
            set { _interfaceNo = value; }
        }

        private Int32 _lineAddress;

        /// <summary>
        /// ラインアドレス
        /// </summary>
        public Int32 LineAddress
        {
            get { return _lineAddress; }
            set { _lineAddress = value; }
        }

        /// <summary>
        /// Stored only; it takes no part in ordering, unlike the outdoor address in OutGroupEntity.
        /// </summary>
        private Int32 _outdoorAddress;

        /// <summary>
        /// 室外機アドレス（ＯＵ）
        /// </summary>
        public Int32 OutdoorAddress
        {
            get { return _outdoorAddress; }
            set { _outdoorAddress = value; }
        }

        private Int32 _airCompressorLineAddress;

        /// <summary>
        /// エアコンインターフェースラインアドレスマップデータ
        /// </summary>
        public Int32 AirCompressorLineAddress
        {
            get { return _airCompressorLineAddress; }
            set { _airCompressorLineAddress = value; }
        }

        private Int32 _outdoorUnitNo;

        /// <summary>
        /// 室外機ユニットNo
        /// </summary>
        public Int32 OutdoorUnitNo
        {
            get { return _outdoorUnitNo; }
            set { _outdoorUnitNo = value; }
        }

        /// <summary>
        /// Heater1 to Heater3 are independent stored values that start at 0.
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
        
        /// <summary>
        /// Stored on its own rather than computed from Heater1 and Heater2, so it stays 0 until set
        /// even when those two are non-zero.
        /// </summary>
        private Single _heaterCustom;

        /// <summary>
        /// その他消費電力１及び２
        /// </summary>
        public Single HeaterCustom
        {
            get { return _heaterCustom; }
            set { _heaterCustom = value; }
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
        /// <exception cref="System.ArgumentException">objがWhmOutMapEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null or another type throws ArgumentException.
            if (!(obj is WhmOutMapEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((WhmOutMapEntity)obj);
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
        public Int32 CompareTo(WhmOutMapEntity other)
        {
            // A typed null throws ArgumentNullException.
            if (other == null) throw new ArgumentNullException("other");

            // Example: meter numbers 4 and 9 give a negative result, placing the mapping on meter
            // 4 first whatever its No.
            return this.MetorNo.CompareTo(other.MetorNo);
        }
        #endregion
    }
}
