using System.Collections.Generic;
using System.Linq;

namespace Midarel.RCS.Models.Schedules
{
    /// <summary>
    /// The billing schedule of one indoor unit: a weekly pattern (Sunday first), the special-day
    /// patterns and the calendar that assigns special patterns to dates.
    /// </summary>
    public class MasterSchedule
    {
        public MasterSchedule()
        {
            this.Identifier = new ScheduleIdentifier();
            this.WeeklySchedule = new List<Schedule>();
            this.ExceptionSchedule = new List<SpecialSchedule>();
            this.CalendarSchedule = new List<CalendarSchedule>();
        }

        /// <summary>
        /// A blank schedule of the unit: seven empty days, no special days.
        /// </summary>
        public MasterSchedule(int instanceNumber)
            : this()
        {
            this.Identifier.InstanceNumber = instanceNumber;
            this.WeeklySchedule = Enumerable.Range(0, 7).Select(x => new Schedule()).ToList();
        }

        public ScheduleIdentifier Identifier { get; set; }

        /// <summary>
        /// The unit number; the same as Identifier.InstanceNumber.
        /// </summary>
        public int No
        {
            get { return this.Identifier.InstanceNumber; }
        }

        public string Name { get; set; }

        public bool EnabledMasterSchedule { get; set; }

        public List<Schedule> WeeklySchedule { get; set; }

        public List<SpecialSchedule> ExceptionSchedule { get; set; }

        public List<CalendarSchedule> CalendarSchedule { get; set; }

        /// <summary>
        /// A deep copy, so editing the copy leaves this schedule unchanged.
        /// </summary>
        public MasterSchedule Clone()
        {
            return new MasterSchedule
            {
                Identifier = new ScheduleIdentifier { InstanceNumber = this.Identifier.InstanceNumber },
                Name = this.Name,
                EnabledMasterSchedule = this.EnabledMasterSchedule,
                WeeklySchedule = this.WeeklySchedule.Select(x => x.Clone()).ToList(),
                ExceptionSchedule = this.ExceptionSchedule.Select(x => new SpecialSchedule { ID = x.ID, Schedule = x.Schedule.Clone() }).ToList(),
                CalendarSchedule = this.CalendarSchedule.Select(x => new CalendarSchedule { SpecialID = x.SpecialID, Date = x.Date }).ToList(),
            };
        }
    }

    /// <summary>
    /// Identifies a schedule object by its instance number (the unit number).
    /// </summary>
    public class ScheduleIdentifier
    {
        public int InstanceNumber { get; set; }
    }
}
