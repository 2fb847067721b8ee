/*
 * Describes an outdoor unit group with six integers: device number, local server, interface, line
 * address, outdoor address and unit type. Groups are ordered by the outdoor address rather than by
 * No. The class has no explicit constructor, so every field starts at the Int32 default 0 and must
 * be filled through the setters.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 室外機グループ情報Entityクラス
    /// </summary>
    public class OutGroupEntity : IDefinition, IComparable, IComparable<OutGroupEntity>
    {
        /// <summary>
        /// No is not the sort key for this class; the outdoor address is.
        /// </summary>
        private Int32 _no;
        private Int32 _localServerNo;
        private Int32 _interfaceNo;
        private Int32 _lineAddress;
        /// <summary>
        /// The ordering key: two groups sharing an address compare equal even if their other fields
        /// differ.
        /// </summary>
        private Int32 _outdoorAddress;
        private Int32 _unitType;

        /// <summary>
        /// 機器No
        /// </summary>
        public Int32 No
        {
            get { return _no; }
            set { _no = value; }
        }

        /// <summary>
        /// ローカルサーバNo
        /// </summary>
        public Int32 LocalServerNo
        {
            get { return _localServerNo; }
            set { _localServerNo = value; }
        }

        /// <summary>
        /// インターフェースNo
        /// </summary>
        public Int32 InterfaceNo
        {
            get { return _interfaceNo; }
            set { _interfaceNo = value; }
        }

        /// <summary>
        /// ラインアドレス
        /// </summary>
        public Int32 LineAddress
        {
            get { return _lineAddress; }
            set { _lineAddress = value; }
        }

        /// <summary>
        /// 室外機アドレス（OCアドレス）
        /// </summary>
        public Int32 OutdoorAddress
        {
            get { return _outdoorAddress; }
            set { _outdoorAddress = value; }
        }

        /// <summary>
        /// ユニット種別
        /// </summary>
        public Int32 UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        #region 成長性を考慮した実装（IComparable）
        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="obj">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentException">objがOutGroupEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Null or another type throws ArgumentException.
            if (!(obj is OutGroupEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((OutGroupEntity)obj);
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
        public Int32 CompareTo(OutGroupEntity other)
        {
            // A typed null throws ArgumentNullException before any address is read.
            if (other == null) throw new ArgumentNullException("other");

            // Example: addresses 51 and 52 give a negative result, so the group at 51 sorts first;
            // No plays no part.
            return this.OutdoorAddress.CompareTo(other.OutdoorAddress);
        }
        #endregion

    }
}
