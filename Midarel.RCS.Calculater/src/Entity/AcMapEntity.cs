/*
 * Holds one air-conditioning map row as eleven integer fields, each behind a plain get/set
 * property, and orders rows by the device number No alone. Both constructors go through the one
 * that takes a number, which sets every other field to zero. A newly built row therefore differs
 * from another only in No. The non-generic CompareTo checks the type and forwards to the typed
 * overload, which holds the ordering rule, so both interfaces sort rows the same way.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// ACマップクラス
    /// </summary>
    public class AcMapEntity : IDefinition, IComparable, IComparable<AcMapEntity>
    {
        /// <summary>
        /// Sort key and the only field CompareTo reads; the other ten fields are carried along but
        /// play no part in ordering.
        /// </summary>
        private Int32 _no;
        private Int32 _localServerNo;
        private Int32 _interfaceNo;
        private Int32 _lineAddress;
        private Int32 _indoorNo;
        private Int32 _unitType;
        private Int32 _floorNo;
        private Int32 _tenantNo;
        private Int32 _areaNo;
        private Int32 _doorLock;
        private Int32 _fireAlarm;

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
        /// 冷媒系統グループアドレス（略してG番）
        /// </summary>
        public Int32 IndoorNo
        {
            get { return _indoorNo; }
            set { _indoorNo = value; }
        }

        /// <summary>
        /// ユニット種別
        /// </summary>
        public Int32 UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        /// <summary>
        /// フロアNo
        /// </summary>
        public Int32 FloorNo
        {
            get { return _floorNo; }
            set { _floorNo = value; }
        }

        /// <summary>
        /// テナントNo
        /// </summary>
        public Int32 TenantNo
        {
            get { return _tenantNo; }
            set { _tenantNo = value; }
        }

        /// <summary>
        /// エリアNo
        /// </summary>
        public Int32 AreaNo
        {
            get { return _areaNo; }
            set { _areaNo = value; }
        }

        /// <summary>
        /// 扉閉鎖インタロック業務要否
        /// </summary>
        public Int32 DoorLock
        {
            get { return _doorLock; }
            set { _doorLock = value; }
        }

        /// <summary>
        /// 火災連動業務要否
        /// </summary>
        public Int32 FireAlarm
        {
            get { return _fireAlarm; }
            set { _fireAlarm = value; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AcMapEntity()
            : this(0)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no">
        /// RCS機器No
        /// </param>
        public AcMapEntity(Int32 no)
        {
            // The parameterless constructor passes 0 here, so a default row has No 0 and compares
            // equal to any other row numbered 0.
            _no = no;
            // Every remaining field is reset to zero, the same value Int32 fields get by default,
            // so a new row starts with all attributes at 0.
            _localServerNo = 0;
            _interfaceNo = 0;
            _lineAddress = 0;
            _indoorNo = 0;
            _unitType = 0;
            _floorNo = 0;
            _tenantNo = 0;
            _areaNo = 0;
            _doorLock = 0;
            _fireAlarm = 0;
        }

        /// <summary>比較します。</summary>
        /// <remarks>比較結果は下記のとおりです。
        /// x.CompareTo(y)の場合：<br/>
        /// x==y：result==0<br/>
        /// x&gt;y：result&gt;0<br/>
        /// x&lt;y：result&lt;0<br/></remarks>
        /// <param name="obj">比較対象。</param>
        /// <returns>比較結果。</returns>
        /// <exception cref="System.ArgumentException">objがAcMapEntityではありません。</exception>
        public Int32 CompareTo(Object obj)
        {
            // Anything that is not an AcMapEntity fails this test, including null, and raises
            // ArgumentException rather than ArgumentNullException.
            if (!(obj is AcMapEntity))
                throw new ArgumentException("obj");
            return this.CompareTo((AcMapEntity)obj);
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
        public Int32 CompareTo(AcMapEntity other)
        {
            // A typed null throws here instead of being sorted first or last.
            if (other == null) throw new ArgumentNullException("other");

            // Int32.CompareTo cannot overflow the way subtraction would. With No values
            // Int32.MinValue and 1, subtraction wraps to a positive number and reverses the order,
            // while CompareTo still returns a negative result.
            return this.No.CompareTo(other.No);
        }

    }
}
