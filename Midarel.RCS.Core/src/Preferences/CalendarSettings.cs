/*
 * Serializable calendar options (first weekday, first month and date format), with defaults for
 * the last two set in the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// カレンダー設定
    /// </summary>
    [DataContract(Namespace = "")]
    public class CalendarSettings
    {
        [DataMember]
        public DayOfWeek TopWeekday { get; set; }

        [DataMember]
        public int TopMonth { get; set; }

        [DataMember]
        public DateFormatType DateFormat { get; set; }

        /// <summary>
        /// TopWeekday stays at Sunday, the enum's zero value; the data contract serializer skips
        /// constructors, so these defaults apply only to objects created with new.
        /// </summary>
        public CalendarSettings()
        {
            TopMonth = 1;
            DateFormat = DateFormatType.YearMonthDaySlash;
        }
    }
}
