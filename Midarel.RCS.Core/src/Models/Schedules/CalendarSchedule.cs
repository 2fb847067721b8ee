using System;

namespace Midarel.RCS.Models.Schedules
{
    /// <summary>
    /// Assigns the special-day pattern SpecialID to a date.
    /// </summary>
    public class CalendarSchedule
    {
        public DateTime Date { get; set; }

        public int SpecialID { get; set; }
    }
}
