namespace Midarel.RCS.Models.Schedules
{
    /// <summary>
    /// A switching time of a day's pattern and the state from that time on.
    /// </summary>
    public class TimeValue
    {
        public TimeValue()
        {
            this.Value = new ScheduleValue();
        }

        public TimeValue(int hour, int min, bool isRun)
            : this()
        {
            this.Hour = hour;
            this.Min = min;
            this.Value.KeyAndProperty.IsRun = isRun;
        }

        public int Hour { get; set; }

        public int Min { get; set; }

        public ScheduleValue Value { get; set; }
    }

    /// <summary>
    /// The value written at a switching time.
    /// </summary>
    public class ScheduleValue
    {
        public ScheduleValue()
        {
            this.KeyAndProperty = new ScheduleKeyAndProperty();
        }

        public ScheduleKeyAndProperty KeyAndProperty { get; set; }
    }

    /// <summary>
    /// The property the value sets; IsRun is whether the unit runs.
    /// </summary>
    public class ScheduleKeyAndProperty
    {
        public bool IsRun { get; set; }
    }
}
