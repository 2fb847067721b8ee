/*
 * Holds the dates of five special-day calendars for one system so a calendar view can edit them,
 * and turns the edits back into a save list. The constructor splits the incoming CalendarSchedule
 * list into five observable date collections by SpecialID. It then hooks their change events, so
 * any later add or remove marks the view model dirty. MakeSaveList rebuilds a flat list from the
 * five collections. The date-format, date-range and first-weekday properties are worked out on
 * each read, from the selected system or from the default setting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using VALRIVIA.Framework.Globalization.Localizer;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Schedules;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.ViewModels
{
    public class BillingSpecialCalendarViewModel : ViewModelBase 
    {
        /// <summary>
        /// calendarSchedules must be assigned before InitializeFields runs, because that method
        /// enumerates it; a null list throws there.
        /// </summary>
        public BillingSpecialCalendarViewModel(SystemSettingViewModel selectedSystem, List<CalendarSchedule> calendarSchedules)
        {
            this.calendarSchedules = calendarSchedules;
            this.selectedSystem = selectedSystem;
            this.InitializeFields();
        }

        #region フィールド

        private SystemSettingViewModel selectedSystem;
        private List<CalendarSchedule> calendarSchedules;
        /// <summary>
        /// Month shown by the calendar; set to the first day of the current month at construction.
        /// </summary>
        private DateTime targetDate;

        /// <summary>
        /// Becomes true on the first add or remove in any of the five date collections; nothing in
        /// this class sets it back to false.
        /// </summary>
        private bool isDirty = false;

        #endregion フィールド

        #region プロパティ

        public bool IsDirty
        {
            get { return this.isDirty; }
            set
            {
                if (this.isDirty != value)
                {
                    this.isDirty = value;
                    this.OnPropertyChanged("IsDirty");
                }
            }
        }

        public SystemSettingViewModel SelectedSystem 
        {
            get 
            {
                return this.selectedSystem;
            }
            set 
            {
                if (this.selectedSystem != value)
                {
                    this.selectedSystem = value;
                    this.OnPropertyChanged("SelectedSystem");
                }
            }
        }

        /// <summary>
        /// 編集モードの表示フォーマットを取得します。
        /// </summary>
        private DateFormatType FormatType
        {
            get
            {
                // The selected system stores its format as a value that is cast to DateFormatType;
                // with no system, the default setting's format is used.
                return (this.selectedSystem != null) ? (DateFormatType)this.selectedSystem.DateFormatType :
                     DomainContext.DefaultSetting.DateFormatType;
            }
        }

        /// <summary>
        /// 編集モードの表示フォーマットを取得します。
        /// </summary>
        public string DisplayFormat
        {
            get
            {
                return DomainContext.DefaultSetting.GetDateFormat(this.FormatType, true);
            }
        }

        /// <summary>
        /// 編集モードのフォーマットを取得します。
        /// </summary>
        public string DateFormat
        {
            get
            {
                return DomainContext.DefaultSetting.GetEditingDateFormat(this.FormatType, true);
            }
        }

        /// <summary>
        /// カレンダーの最小日付を取得します。
        /// </summary>
        public DateTime MinimumDate
        {
            get
            {
                DateTime now = DateTime.Now;
                // Subtracting Day − 1 days moves to the first of the current month but keeps the
                // time of day. For example, the 15th at 10:30 minus 14 days gives the 1st at
                // 10:30.
                return now.AddDays((now.Day - 1) * -1);
            }
        }

        /// <summary>
        /// カレンダーの最大日付を取得します。
        /// </summary>
        public DateTime MaximumDate
        {
            get
            {
                return DateTime.Now.AfterOneYearLastDay();
            }
        }

        public DayOfWeek TopWeekday 
        {
            get 
            {
                // The system's value is cast straight to DayOfWeek, where 0 is Sunday; without a
                // selected system the week starts on Sunday.
                return this.SelectedSystem != null ? (DayOfWeek)this.SelectedSystem.TopWeekday : DayOfWeek.Sunday;
            }
        }

        public DateTime TargetDate 
        {
            get 
            {
                return this.targetDate;
            }
            set 
            {
                if (this.targetDate != value)
                {
                    this.targetDate = value;
                    this.OnPropertyChanged("TargetDate");
                }
            }
        }

        /// <summary>
        /// One collection per SpecialID 1 to 5. The setters are private, so the instances hooked in
        /// InitializeFields are the ones bound and saved.
        /// </summary>
        public ObservableCollection<DateTime> Special1Date { get; private set; }
        public ObservableCollection<DateTime> Special2Date { get; private set; }
        public ObservableCollection<DateTime> Special3Date { get; private set; }
        public ObservableCollection<DateTime> Special4Date { get; private set; }
        public ObservableCollection<DateTime> Special5Date { get; private set; }

        #endregion プロパティ

        #region メソッド

        private void InitializeFields() 
        {
            DateTime today = DateTime.Today;
            // Written to the field, not the property, so no TargetDate change notification is
            // raised during construction.
            this.targetDate = new DateTime(today.Year, today.Month, 1);

            this.Special1Date = new ObservableCollection<DateTime>();
            this.Special2Date = new ObservableCollection<DateTime>();
            this.Special3Date = new ObservableCollection<DateTime>();
            this.Special4Date = new ObservableCollection<DateTime>();
            this.Special5Date = new ObservableCollection<DateTime>();
            foreach (var item in this.calendarSchedules) 
            {
                // Schedules whose SpecialID is outside 1 to 5 are dropped and will not appear in
                // MakeSaveList.
                switch (item.SpecialID) 
                {
                    case 1:
                        this.Special1Date.Add(item.Date);
                        break;
                    case 2:
                        this.Special2Date.Add(item.Date);
                        break;
                    case 3:
                        this.Special3Date.Add(item.Date);
                        break;
                    case 4:
                        this.Special4Date.Add(item.Date); 
                        break;
                    case 5:
                        this.Special5Date.Add(item.Date);
                        break;
                }
            }

            // Handlers are attached only after the initial load, so filling the collections above
            // does not set IsDirty.
            this.Special1Date.CollectionChanged += this.SpecialDate_CollectionChanged;
            this.Special2Date.CollectionChanged += this.SpecialDate_CollectionChanged;
            this.Special3Date.CollectionChanged += this.SpecialDate_CollectionChanged;
            this.Special4Date.CollectionChanged += this.SpecialDate_CollectionChanged;
            this.Special5Date.CollectionChanged += this.SpecialDate_CollectionChanged;
        }

        private void SpecialDate_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        /// <summary>
        /// Each date becomes a new CalendarSchedule carrying only SpecialID and Date, tagged by the
        /// collection it sits in. Duplicates are kept, and a date present in two collections yields
        /// two entries.
        /// </summary>
        public List<CalendarSchedule> MakeSaveList()
        {
            var result = new List<CalendarSchedule>(); 
            result.AddRange(this.Special1Date.Select(x => new CalendarSchedule { SpecialID = 1, Date = x }).ToList());
            result.AddRange(this.Special2Date.Select(x => new CalendarSchedule { SpecialID = 2, Date = x }).ToList());
            result.AddRange(this.Special3Date.Select(x => new CalendarSchedule { SpecialID = 3, Date = x }).ToList());
            result.AddRange(this.Special4Date.Select(x => new CalendarSchedule { SpecialID = 4, Date = x }).ToList());
            result.AddRange(this.Special5Date.Select(x => new CalendarSchedule { SpecialID = 5, Date = x }).ToList());

            // OrderBy is stable, so entries on the same date stay in collection order: SpecialID 1
            // before 2, and so on.
            return result.OrderBy(x => x.Date).ToList();
        }

        #endregion メソッド
    }
}
