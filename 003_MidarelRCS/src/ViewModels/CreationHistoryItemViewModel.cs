/*
 * Wraps one PeriodLog entry as a selectable history row. The constructor copies the log's creation
 * time, period dates and begin/end meter reading ranges, and the display properties format them
 * again on every read. Date formats come from DomainContext.DefaultSetting, chosen by the date
 * format type of the system setting passed in. A later change to that setting therefore shows on
 * the next read, although no change notification is raised for the display strings.
 */
using System;
using Midarel.RCS.Models;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.ViewModels.Documents;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.ViewModels
{
    public class CreationHistoryItemViewModel : ViewModelBase
    {
        private bool selected;

        public CreationHistoryItemViewModel(PeriodLog log, SystemSettingViewModel systemSetting)
        {
            this.Created = log.Created;
            this.BeginDate = log.BeginDate;
            this.EndDate = log.EndDate;
            this.systemSetting = systemSetting;
            this.beginReadingRange = log.BeginReadingRange;
            this.endReadingRange = log.EndReadingRange;
        }

        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                // Notification fires only on a real change, so setting the same value twice raises
                // nothing.
                if (this.selected != value)
                {
                    this.selected = value;
                    this.OnPropertyChanged("Selected");
                }
            }
        }

        /// <summary>
        /// The string from GetCreatedFormat is used as a composite format, so it has to carry a
        /// {0...} placeholder for Created to appear at all.
        /// </summary>
        public string CreatedDisplay { get { return string.Format(GetCreatedFormat(), this.Created); } }

        public string BeginDisplay
        {
            get
            {
                // The date and the reading range text are joined with no separator, so any spacing
                // has to come from the two parts themselves.
                return string.Format(GetPeriodFormat(), this.BeginDate) +
                    this.beginReadingRange.ToAdditionalRangeString(false);
            }
        }

        public string EndDisplay
        {
            get
            {
                return string.Format(GetPeriodFormat(), this.EndDate) +
                    this.endReadingRange.ToAdditionalRangeString(false);
            }
        }

        public DateTime Created { get; private set; }

        public DateTime BeginDate { get; private set; }

        public DateTime EndDate { get; private set; }

        public int BeginFirstReadingNo
        {
            get
            {
                // The reading numbers come straight from the ranges captured at construction; the
                // range fields are assigned only in the constructor, so these never change
                // afterwards.
                return beginReadingRange.FirstNo;
            }
        }

        public int BeginLastReadingNo
        {
            get
            {
                return beginReadingRange.LastNo;
            }
        }

        public int EndFirstReadingNo
        {
            get
            {
                return endReadingRange.FirstNo;
            }
        }

        public int EndLastReadingNo
        {
            get
            {
                return endReadingRange.LastNo;
            }
        }

        private readonly SystemSettingViewModel systemSetting;
        private MeterReadingRange beginReadingRange;
        private MeterReadingRange endReadingRange;

        /// <summary>
        /// Created rows show the day of week, unlike GetPeriodFormat, which is otherwise called
        /// with the same arguments; both include the time and pass 0 for the seconds digit.
        /// </summary>
        private string GetCreatedFormat()
        {
            var setting = DomainContext.DefaultSetting;
            return setting.GetDateFormat(
                GetDateFormatType(),
                isWide: false,
                hasDayOfWeek: true,
                showsFirstDay: false,
                showsLastDay: false,
                hasTime: true,
                displaySecondDigit: 0);
        }

        private string GetPeriodFormat()
        {
            return DomainContext.DefaultSetting.GetDateFormat(
                GetDateFormatType(),
                isWide: false,
                hasDayOfWeek: false,
                showsFirstDay: false,
                showsLastDay: false,
                hasTime: true,
                displaySecondDigit: 0);
        }

        private DateFormatType GetDateFormatType()
        {
            // The system setting keeps the format type as an integer, and casting it here lets
            // both format methods pass it to GetDateFormat.
            return (DateFormatType)this.systemSetting.DateFormatType;
        }
    }
}
