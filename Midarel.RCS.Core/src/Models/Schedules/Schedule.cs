using System.Collections.Generic;
using System.Linq;

namespace Midarel.RCS.Models.Schedules
{
    /// <summary>
    /// One day's pattern: the times at which the unit is counted as running or stopped.
    /// </summary>
    public class Schedule
    {
        public Schedule()
        {
            this.TimeValues = new List<TimeValue>();
        }

        public List<TimeValue> TimeValues { get; set; }

        public Schedule Clone()
        {
            return new Schedule { TimeValues = this.TimeValues.Select(x => new TimeValue(x.Hour, x.Min, x.Value.KeyAndProperty.IsRun)).ToList() };
        }
    }
}
