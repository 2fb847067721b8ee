/*
 * Holds per-meter float values for in-time, in-time heater, out-of-time and out-of-time heater,
 * keyed and ordered by MetorNo alone. RatioAnbunMetorCollection builds a probe through the int
 * constructor and finds an entry by this ordering.
 */
namespace Midarel.RCS.Entity
{
    using System;
    using Midarel.RCS.Attribute;

    public class RatioAnbunMetorEntity : BasicEntity, IComparable, IComparable<RatioAnbunMetorEntity>
    {
        #region Fields

        /// <summary>
        /// 電力量計番号
        /// </summary>
        private int _metorNo;
        /// <summary>
        /// 時間内：電力量パルス積算値
        /// </summary>
        private float _inTimeRatio;
        /// <summary>
        /// 時間内：ヒータ電力量パルス積算値
        /// </summary>
        private float _inTimeHeaterRatio;
        /// <summary>
        /// 時間外：電力量パルス積算値
        /// </summary>
        private float _outTimeRatio;
        /// <summary>
        /// 時間外：ヒータ電力量パルス積算値
        /// </summary>
        private float _outTimeHeaterRatio;

        #endregion

        /// <summary>
        /// 電力量計番号
        /// </summary>
        [Debuggable(true, "電力量計番号")]
        public int MetorNo
        {
            get 
            { 
                return _metorNo;
            }
            set
            {
                _metorNo = value;
            }
        }
        /// <summary>
        /// 時間内：電力量パルス積算値
        /// </summary>
        [Debuggable(true, "時間内：電力量パルス積算値")]
        public float InTimeRatio
        {
            get
            {
                return _inTimeRatio;
            }
            set
            {
                _inTimeRatio = value;
            }
        }
        /// <summary>
        /// 時間内：ヒータ電力量パルス積算値
        /// </summary>
        [Debuggable(true, "時間内：ヒータ電力量パルス積算値")]
        public float InTimeHeaterRatio
        {
            get
            {
                return _inTimeHeaterRatio;
            }
            set
            {
                _inTimeHeaterRatio = value;
            }
        }
        /// <summary>
        /// 時間外：電力量パルス積算値
        /// </summary>
        [Debuggable(true, "時間外：電力量パルス積算値")]
        public float OutTimeRatio
        {
            get
            {
                return _outTimeRatio;
            }
            set
            {
                _outTimeRatio = value;
            }
        }

        /// <summary>
        /// 時間外：ヒータ電力量パルス積算値
        /// </summary>
        [Debuggable(true, "時間外：ヒータ電力量パルス積算値")]
        public float OutTimeHeaterRatio
        {
            get
            {
                return _outTimeHeaterRatio;
            }
            set
            {
                _outTimeHeaterRatio = value;
            }
        }


        /// <summary>
        /// Chains to the int constructor with 0, so the default instance has MetorNo 0 and every
        /// float at 0.
        /// </summary>
        public RatioAnbunMetorEntity()
            : this(0)
        {
        }

        public RatioAnbunMetorEntity(int metorNo)
        {
            this._metorNo = metorNo;
        }

        /// <summary>
        /// Because null fails the is test, a null argument raises ArgumentException here, not
        /// ArgumentNullException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is RatioAnbunMetorEntity))
            {
                throw new System.ArgumentException("obj");
            }

            return CompareTo((RatioAnbunMetorEntity)obj);
        }

        /// <summary>
        /// The value fields play no part in the order; meter 4 against meter 7 is negative whatever
        /// the ratios, and two entries with the same MetorNo compare as 0.
        /// </summary>
        public int CompareTo(RatioAnbunMetorEntity other)
        {
            if (null == other)
            {
                throw new System.ArgumentNullException("other");
            }

            return this.MetorNo.CompareTo(other.MetorNo);
        }


    }
}
