/*
 * Backs a one-month calendar for daily reports. For the selected system and target month it lists
 * the days that have scheduled logs (ValidDate) and the days that have meter-reading data
 * (MeterReadingDate). It also works out ScheduledDate and SufScheduledDate from the system's
 * report schedule. Changing the system clears the selected days, reloads the schedule and refills
 * both day lists. Changing the target month recomputes the schedule dates and the day lists. The
 * collections are created once and only cleared and refilled, so bindings keep the same instances.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Midarel.RCS.Models.Def;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.Preferences.UnitSystem;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.ViewModels
{
    public class DailyCalendarViewModel : ViewModelBase
    {
        private SystemSettingViewModel selectedSystem;
        private ObservableCollection<DateTime> validDate;
        private ObservableCollection<DateTime> meterReadingDate;
        /// <summary>
        /// Nullable. It is null whenever no report schedule is loaded.
        /// </summary>
        private DateTime? _sufScheduledDate;
        private DateTime? scheduledDate;
        /// <summary>
        /// Only Year and Month are read anywhere in this class, so the day part of the value has no
        /// effect.
        /// </summary>
        private DateTime targetDate;
        /// <summary>
        /// Null when no system is selected, or when the system has neither a report file nor its
        /// own schedule.
        /// </summary>
        private ReportSchedule selectedSystemSchedule;

        public DailyCalendarViewModel()
        {
            this.InitializeFields();
        }

        public SystemSettingViewModel SelectedSystem
        {
            get { return this.selectedSystem; }
            set
            {
                if (this.selectedSystem != value)
                {
                    this.selectedSystem = value;
                    this.OnPropertyChanged("SelectedSystem");

                    // 対象システムを変更された場合は
                    // 選択済の日付を一旦クリアしてから
                    // 月間が変動する可能性があるため、システムスケジュールを読み込み直し、更新する
                    this.ClearSelectedDate();
                    this.LoadSystemSchedule();
                    this.UpdateValidDate();
                }
            }
        }

        public string SinglePeriodFormat
        {
            get
            {
                // With no selected system the null-conditional yields null, and the default
                // setting's date format type is used instead.
                var type = (DateFormatType?)this.selectedSystem?.DateFormatType ?? DomainContext.DefaultSetting.DateFormatType;
                return DomainContext.DefaultSetting.GetDateFormat(type, true, false, false, false, true);
            }
        }

        public DayOfWeek TopWeekday
        {
            get
            {
                if (this.selectedSystem != null)
                {
                    // The stored weekday number is cast directly to DayOfWeek, where 0 is Sunday.
                    // Sunday is also the fallback when no system is selected.
                    return (DayOfWeek)this.selectedSystem.TopWeekday;
                }

                return DayOfWeek.Sunday;
            }
        }

        public ObservableCollection<DateTime> ValidDate
        {
            get { return this.validDate; }
        }

        public ObservableCollection<DateTime> MeterReadingDate
        {
            get { return this.meterReadingDate; }
        }

        public DateTime? SufScheduledDate
        {
            get { return this._sufScheduledDate; }
            private set
            {
                if (this._sufScheduledDate != value)
                {
                    this._sufScheduledDate = value;
                    this.OnPropertyChanged("SufScheduledDate");
                }
            }
        }

        public DateTime? ScheduledDate
        {
            get { return this.scheduledDate; }
            private set
            {
                if (this.scheduledDate != value)
                {
                    this.scheduledDate = value;
                    this.OnPropertyChanged("ScheduledDate");
                }
            }
        }

        public DateTime TargetDate
        {
            get { return this.targetDate; }
            set
            {
                if (this.targetDate != value)
                {
                    this.targetDate = value;
                    this.OnPropertyChanged("TargetDate");

                    // 対象月が変更された場合は有効な日付を再取得する
                    // (月間は月によって変化する可能性があるため)
                    this.UpdateScheduleDate();
                    this.UpdateValidDate();
                }
            }
        }

        /// <summary>
        /// Owned by this view model. Only ClearSelectedDate empties it, including on every system
        /// change.
        /// </summary>
        public ObservableCollection<DateTime> SelectedDate { get; private set; }

        private void InitializeFields()
        {
            // Both backing fields already start as null, so these assignments raise no change
            // events.
            this.SufScheduledDate = null;
            this.ScheduledDate = null;
            DateTime currentDate = System.DateTime.Today;
            // Starts on the first day of the current month. If today is the 17th, the target is
            // the 1st of the same month.
            this.targetDate = new DateTime(currentDate.Year, currentDate.Month, 1);
            this.validDate = new ObservableCollection<DateTime>();
             this.meterReadingDate = new ObservableCollection<DateTime>();
            this.SelectedDate = new ObservableCollection<DateTime>();
        }

        public void ClearSelectedDate()
        {
            this.SelectedDate.Clear();
        }

        private void LoadSystemSchedule()
        {
            // Reset first so that switching to no system leaves no stale schedule from the
            // previous one.
            this.selectedSystemSchedule = null;
            if (this.selectedSystem != null)
            {
                this.selectedSystemSchedule = this.GetReportSchedule();
            }

            // Recomputes the scheduled dates for the current target month using the newly loaded
            // schedule, or clears them if none was loaded.
            this.UpdateScheduleDate();
        }

        private ReportSchedule GetReportSchedule()
        {
            // The report file name comes from the "Report" application setting and is looked up
            // inside the system's data directory.
            string path = Path.Combine(this.selectedSystem.DataDirectory, ApplicationUtility.GetApplicationSetting("Report"));
            // A report file in the data directory takes precedence over the schedule stored in the
            // system settings.
            if (File.Exists(path))
            {
                var file = new ReportFile(this.selectedSystem.SystemModel.SystemType, this.selectedSystem.SystemModel.ServerType);
                return file.Read(path);
            }
            else
            {
                // If there is no file and the system has no schedule, the method falls through and
                // returns null.
                if (this.selectedSystem.HasSchedule)
                {
                    // The schedule time is written as 24-hour "HH:mm". For example, 7:05 PM
                    // becomes "19:05".
                    return new ReportSchedule()
                    {
                        ScheduleDay = this.selectedSystem.ScheduleDay,
                        ScheduleTime = this.selectedSystem.ScheduleTime.ToString("HH:mm")
                    };
                }
            }

            return null;
        }

        private void UpdateScheduleDate()
        {
            if (this.selectedSystemSchedule != null)
            {
                // Both dates are asked for the target year and month only. The day of targetDate
                // is not passed.
                this.ScheduledDate = this.selectedSystemSchedule.GetScheduleDate(this.targetDate.Year, this.targetDate.Month);
                this.SufScheduledDate = this.selectedSystemSchedule.GetSufScheduleDate(this.targetDate.Year, this.targetDate.Month);
            }
            else
            {
                this.ScheduledDate = null;
                this.SufScheduledDate = null;
            }
        }

        /// <summary>
        /// Valid日付情報を更新する
        /// </summary>
        private void UpdateValidDate()
        {
            // Cleared before the null check, so having no system leaves both lists empty.
            this.validDate.Clear();
            this.meterReadingDate.Clear();

            if (this.selectedSystem == null)
            {
                return;
            }

            var specification = new DailySelectableSpecification();
            // DaysInMonth accounts for leap years, so February of a leap year gives 29 days to
            // check.
            int daysInMonth = System.DateTime.DaysInMonth(this.targetDate.Year, this.targetDate.Month);
            for (int day = 1; day <= daysInMonth; day++)
            {
                var date = new System.DateTime(this.targetDate.Year, this.targetDate.Month, day);
                // One style is computed per day and may carry both flags, so the same day can
                // appear in both lists.
                var style = specification.GetSelectableStyle(this.selectedSystem.DataDirectory, date);
                
                // Valid日付を日報日付として表示する
                if (style.HasFlag(SelectableStyle.ScheduledLog))
                {
                    this.validDate.Add(date);
                }

                // Valid日付を積算種類取得日付として表示する
                if (style.HasFlag(SelectableStyle.MeterReading))
                {
                    this.meterReadingDate.Add(date);
                }
            }
        }
    }
}
