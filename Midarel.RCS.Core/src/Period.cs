/*
 * Immutable value pairing a begin and end date with a MeterReadingRange for each end, with value
 * equality over all four fields so periods can be compared or used as dictionary keys.
 */
using System;
using VALRIVIA.Framework.Net.Scripts;
using Midarel.RCS.Preferences;
using Midarel.RCS.Models.Documents;

namespace Midarel.RCS
{
    public struct Period : IEquatable<Period>
    {
        /// <summary>
        /// Default instance: both dates are DateTime.MinValue and both ranges hold their type's
        /// default.
        /// </summary>
        public static readonly Period Empty = default(Period);

        public readonly DateTime BeginDate;
        public readonly DateTime EndDate;
        public readonly MeterReadingRange BeginReadingRange;
        public readonly MeterReadingRange EndReadingRange;

        public Period(DateTime beginDate, DateTime endDate, MeterReadingRange beginReadingRange, MeterReadingRange endReadingRange)
        {
            this.BeginDate = beginDate;
            this.EndDate = endDate;
            this.BeginReadingRange = beginReadingRange;
            this.EndReadingRange = endReadingRange;
        }

        /// <summary>
        /// Counts as empty when both dates equal those of Empty, whatever the reading ranges hold,
        /// so a default-dated period with set ranges is still empty.
        /// </summary>
        public Boolean IsEmpty()
        {
            return this.BeginDate.Equals(Empty.BeginDate) && this.EndDate.Equals(Empty.EndDate);
        }

        public override String ToString()
        {
            return String.Format("BeginDate:{0} EndDate:{1} BeginReadingRange:{2} EndReadingRange:{3}", this.BeginDate, this.EndDate, this.BeginReadingRange, this.EndReadingRange);
        }

        public override Boolean Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Boxed values of other types compare unequal; a boxed Period goes through the typed
            // overload.
            return obj is Period && Equals((Period)obj);
        }

        public Boolean Equals(Period other)
        {
            return this.BeginDate.Equals(other.BeginDate)
                && this.EndDate.Equals(other.EndDate)
                && this.BeginReadingRange.Equals(other.BeginReadingRange)
                && this.EndReadingRange.Equals(other.EndReadingRange);
        }

        public override Int32 GetHashCode()
        {
            unchecked
            {
                // Folds the four field hashes in the same order Equals compares them, multiplying
                // by 397 and XORing each time; unchecked lets the product wrap instead of
                // throwing.
                var hashCode = this.BeginDate.GetHashCode();

                hashCode = (hashCode * 397) ^ this.EndDate.GetHashCode();
                hashCode = (hashCode * 397) ^ this.BeginReadingRange.GetHashCode();
                hashCode = (hashCode * 397) ^ this.EndReadingRange.GetHashCode();

                return hashCode;
            }
        }
    }
}
