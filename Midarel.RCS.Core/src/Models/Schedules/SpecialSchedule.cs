namespace Midarel.RCS.Models.Schedules
{
    /// <summary>
    /// A special-day pattern and its number.
    /// </summary>
    public class SpecialSchedule
    {
        public int ID { get; set; }

        public Schedule Schedule { get; set; }
    }
}
