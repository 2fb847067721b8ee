/*
 * Holds one record keyed by No and TenantNo with float in-time, out-of-time and total values, plus
 * two collections of per-meter entries. Ordering compares the key only, No first and then
 * TenantNo, which is what the binary search in RatioAnbunCollection relies on. The two meter
 * collections are created by field initializers, so they are non-empty objects from construction,
 * but the setters can replace them with null.
 */
namespace Midarel.RCS.Entity
{
    using System;
    using Midarel.RCS.Attribute;

    /// <summary>
    /// Equality of order ignores every float value, so two entities with the same key compare as 0
    /// even when their totals differ.
    /// </summary>
    public class RatioAnbunEntity : BasicEntity, IComparable, IComparable<RatioAnbunEntity>
    {
        #region Fields

        /// <summary>
        /// 空調機系統番号
        /// </summary>
        private int _no;
        /// <summary>
        /// テナント番号
        /// </summary>
        private int _tenantNo;
        /// <summary>
        /// 時間内：運転時間
        /// </summary>
        private float _inTimeOperationTime;
        /// <summary>
        /// 時間外：運転時間
        /// </summary>
        private float _outTimeOperationTime;
        /// <summary>
        /// 合計値：運転時間
        /// </summary>
        private float _totalOperationTime;
        /// <summary>
        /// 時間内：室内機電力量パルス積算合計値
        /// </summary>
        private float _inTimeTotalIndoor;
        /// <summary>
        /// 時間内：室内ヒータ電力量パルス積算合計値
        /// </summary>
        private float _inTimeTotalIndoorHeater;
        /// <summary>
        /// 時間内：室外機電力量パルス積算合計値
        /// </summary>
        private float _inTimeTotalOutdoor;
        /// <summary>
        /// 時間内：室外ヒータ電力量パルス積算合計値
        /// </summary>
        private float _inTimeTotalOutdoorHeater;
        /// <summary>
        /// 時間外：室内機電力量パルス積算合計値
        /// </summary>
        private float _outTimeTotalIndoor;
        /// <summary>
        /// 時間外：室内ヒータ電力量パルス積算合計値
        /// </summary>
        private float _outTimeTotalIndoorHeater;
        /// <summary>
        /// 時間外：室外機電力量パルス積算合計値
        /// </summary>
        private float _outTimeTotalOutdoor;
        /// <summary>
        /// 時間外：室外ヒータ電力量パルス積算合計値
        /// </summary>
        private float _outTimeTotalOutdoorHeater;
        #endregion

        /// <summary>
        /// 空調機系統番号
        /// </summary>
        [Debuggable(true, "空調機系統番号")]
        public int No
        {
            get 
            { 
                return _no; 
            }
            set
            {
                _no = value;
            }
        }
        /// <summary>
        /// テナント番号
        /// </summary>
        [Debuggable(true, "テナント番号")]
        public int TenantNo
        {
            get 
            { 
                return _tenantNo;
            }
            set
            {
                _tenantNo = value;
            }
        }
        /// <summary>
        /// 時間内：運転時間
        /// </summary>
        [Debuggable(true, "時間内：運転時間")]
        public float InTimeOperationTime
        {
            get
            {
                return _inTimeOperationTime;
            }
            set
            {
                _inTimeOperationTime = value;
            }
        }
        /// <summary>
        /// 時間外：運転時間
        /// </summary>
        [Debuggable(true, "時間外：運転時間")]
        public float OutTimeOperationTime
        {
            get
            {
                return _outTimeOperationTime;
            }
            set
            {
                _outTimeOperationTime = value;
            }
        }
        /// <summary>
        /// 合計値：運転時間
        /// </summary>
        [Debuggable(true, "合計値：運転時間")]
        public float TotalOperationTime
        {
            get
            {
                return this._totalOperationTime;
            }
            // TotalOperationTime is stored on its own and is not computed from the in-time and
            // out-of-time values, so keeping them consistent is up to the caller.
            set
            {
                this._totalOperationTime = value;
            }
        }

        /// <summary>
        /// 時間内：室内機電力量パルス積算合計値
        /// </summary>
        [Debuggable(true, "時間内：室内機電力量パルス積算合計値")]
        public float InTimeTotalIndoor
        {
            get
            {
                return this._inTimeTotalIndoor;
            }
            set
            {
                this._inTimeTotalIndoor = value;
            }
        }

        /// <summary>
        /// 時間内：室内ヒータ電力量パルス積算合計値
        /// </summary>
        [Debuggable(true, "時間内：室内ヒータ電力量パルス積算合計値")]
        public float InTimeTotalIndoorHeater
        {
            get
            {
                return this._inTimeTotalIndoorHeater;
            }
            set
            {
                this._inTimeTotalIndoorHeater = value;
            }
        }

        /// <summary>
        /// 時間内：室外機電力量パルス積算合計値
        /// </summary>
        [Debuggable(true, "時間内：室外機電力量パルス積算合計値")]
        public float InTimeTotalOutdoor
        {
            get
            {
                return this._inTimeTotalOutdoor;
            }
            set
            {
                this._inTimeTotalOutdoor = value;
            }
        }

        /// <summary>
        /// 時間内：室外ヒータ電力量パルス積算合計値
        /// </summary>
        [Debuggable(true, "時間内：室外ヒータ電力量パルス積算合計値")]
        public float InTimeTotalOutdoorHeater
        {
            get
            {
                return this._inTimeTotalOutdoorHeater;
            }
            set
            {
                this._inTimeTotalOutdoorHeater = value;
            }
        }

        /// <summary>
        /// 時間外：室内機電力量パルス積算合計値
        /// </summary>
        [Debuggable(true, "時間外：室内機電力量パルス積算合計値")]
        public float OutTimeTotalIndoor
        {
            get
            {
                return this._outTimeTotalIndoor;
            }
            set
            {
                this._outTimeTotalIndoor = value;
            }
        }

        /// <summary>
        /// 時間外：室内ヒータ電力量パルス積算合計値
        /// </summary>
        [Debuggable(true, "時間外：室内ヒータ電力量パルス積算合計値")]
        public float OutTimeTotalIndoorHeater
        {
            get
            {
                return this._outTimeTotalIndoorHeater;
            }
            set
            {
                this._outTimeTotalIndoorHeater = value;
            }
        }

        /// <summary>
        /// 時間外：室外機電力量パルス積算合計値
        /// </summary>
        [Debuggable(true, "時間外：室外機電力量パルス積算合計値")]
        public float OutTimeTotalOutdoor
        {
            get
            {
                return this._outTimeTotalOutdoor;
            }
            set
            {
                this._outTimeTotalOutdoor = value;
            }
        }

        /// <summary>
        /// 時間外：室外ヒータ電力量パルス積算合計値
        /// </summary>
        [Debuggable(true, "時間外：室外ヒータ電力量パルス積算合計値")]
        public float OutTimeTotalOutdoorHeater
        {
            get
            {
                return this._outTimeTotalOutdoorHeater;
            }
            set
            {
                this._outTimeTotalOutdoorHeater = value;
            }
        }

        /// <summary>
        /// 室内機側：電力量計用コレクション
        /// </summary>
        public RatioAnbunMetorCollection RatioAnbunMeterIndoorCollection
        {
            get
            {
                return _ratioAnbunMeterIndoorCollection;
            }
            // The setter accepts null, after which the getter returns null instead of the
            // collection built at construction.
            set
            {
                _ratioAnbunMeterIndoorCollection = value;
            }
        }

        /// <summary>
        /// 室外機：電力量計用コレクション
        /// </summary>
        public RatioAnbunMetorCollection RatioAnbunMeterOutdoorCollection
        {
            get
            {
                return _ratioAnbunMeterOutdoorCollection;
            }
            set
            {
                _ratioAnbunMeterOutdoorCollection = value;
            }
        }

        /// <summary>
        /// Chains to the (0, 0) constructor, so a default instance has key No 0 and TenantNo 0.
        /// </summary>
        public RatioAnbunEntity()
            : this(0, 0)
        {



        }
        /// <summary>
        /// 室内機側：電力量計用コレクション
        /// </summary>
        private RatioAnbunMetorCollection _ratioAnbunMeterIndoorCollection = new RatioAnbunMetorCollection();
        /// <summary>
        /// 室外機：電力量計用コレクション
        /// </summary>
        private RatioAnbunMetorCollection _ratioAnbunMeterOutdoorCollection = new RatioAnbunMetorCollection();

        /// <summary>
        /// The field initializers run before this body, so even a bare lookup probe allocates two
        /// empty meter collections.
        /// </summary>
        public RatioAnbunEntity(int no, int tenantNo)
        {
            this._no = no;
            this._tenantNo = tenantNo;
        }

        /// <summary>
        /// A null argument also fails the is test, so null leads to ArgumentException here rather
        /// than ArgumentNullException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is RatioAnbunEntity))
            {
                throw new System.ArgumentException("obj");
            }

            return CompareTo((RatioAnbunEntity)obj);
        }

        /// <summary>
        /// Changing No or TenantNo on an entity already inside a sorted collection breaks that
        /// order, and later binary searches can then miss it until the collection is re-sorted.
        /// </summary>
        public int CompareTo(RatioAnbunEntity other)
        {
            if (null == other)
            {
                throw new System.ArgumentNullException("other");
            }

            // The primary key is No; for example (1, 9) compared with (2, 0) is negative because 1
            // < 2, and TenantNo is not consulted.
            int result = this.No.CompareTo(other.No);

            if (result != 0)
            {
                return result;
            }

            // Only reached on equal No: (3, 2) compared with (3, 7) gives a negative result from 2
            // < 7, and (3, 7) against (3, 7) gives 0.
            return this.TenantNo.CompareTo(other.TenantNo);
        }
    }
}
