/*
 * Wraps one TimeValue for display, exposing its hour and minute, a fractional-hour GraphTime for
 * charts and an "HH:MM" list string.
 */
using Midarel.RCS.Models.Schedules;

namespace Midarel.RCS.ViewModels
{
    public class BillingTimeValueViewModel : ViewModelBase
    {
        public BillingTimeValueViewModel(TimeValue timeValue)
        {
            this.timeValue = timeValue;
        }

        #region フィールド

        private TimeValue timeValue;

        #endregion フィールド

        #region プロパティ

        public TimeValue TimeValue
        {
            get { return this.timeValue; }
        }

        public int Hour 
        {
            get 
            {
                return this.timeValue.Hour;
            }
        }

        public int Min 
        {
            get
            {
                return this.timeValue.Min;
            }   
        }

        public double GraphTime
        {
            get
            {
                // Dividing by 60d keeps the fraction, so 13:45 gives 13 + 45/60 = 13.75; integer
                // division would drop the minutes.
                return this.Hour + this.Min / 60d;
            }
        }

        public string ListTime 
        {
            get
            {
                // D2 pads each part to two digits, so 9:05 becomes "09:05".
                return string.Format("{0}:{1}", this.Hour.ToString("D2"), this.Min.ToString("D2"));
            }
        }

        #endregion プロパティ

        #region メソッド

        public void EditTime(int hour, int min)
        {
            // Builds a new TimeValue that carries over the current IsRun flag; no change
            // notification is raised here.
            this.timeValue = new TimeValue(hour, min, this.timeValue.Value.KeyAndProperty.IsRun);
        }

        #endregion メソッド
    }
}
