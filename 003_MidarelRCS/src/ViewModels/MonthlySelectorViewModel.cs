/*
 * Backs a twelve-month picker for monthly reports. Starting from TopMonth of TargetYear, it lists
 * each month that has report files in ValidDate. For each such month it stores a tooltip built
 * from the scheduled name and the number of files. Changing the system clears the selected months
 * and recomputes the list. Changing the year recomputes the list before announcing the new year.
 * The ValidDate collection and the tooltip dictionary are refilled in place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences.UnitSystem;
using Midarel.RCS.Resources;

namespace Midarel.RCS.ViewModels
{
    public class MonthlySelectorViewModel : ViewModelBase
    {
        private SystemSettingViewModel selectedSystem;
        private int targetYear;
        private ObservableCollection<DateTime> validDate;
        /// <summary>
        /// Keyed by the first day of each listed month. UpdateValidDate refills this same
        /// dictionary without raising a "ToolTips" change.
        /// </summary>
        private IDictionary<DateTime, string> toolTips;

        public MonthlySelectorViewModel()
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
                    // 対象年度と月間が変動する可能性があるため、再度更新する
                    this.ClearSelectedDate();
                    this.UpdateValidDate();
                }
            }
        }

        public ObservableCollection<DateTime> ValidDate
        {
            get { return this.validDate; }
        }

        public int TopMonth
        {
            // Month 1 is the fallback when no system is selected, so the twelve months then match
            // the calendar year.
            get { return this.selectedSystem?.TopMonth ?? 1; }
        }

        public int TargetYear
        {
            get { return this.targetYear; }
            set
            {
                if (this.targetYear != value)
                {
                    this.targetYear = value;
                    // The PropertyChanged event is raised under the name
                    // "TargetYear".
                    this.UpdateValidDate();

                    // Raised after UpdateValidDate, so listeners reacting to the new year already
                    // see the refreshed ValidDate and ToolTips.
                    this.OnPropertyChanged("TargetYear");
                }
            }
        }

        public ObservableCollection<DateTime> SelectedDate { get; private set; }

        public IDictionary<DateTime, string> ToolTips
        {
            get { return this.toolTips; }
            set
            {
                if (this.toolTips != value)
                {
                    this.toolTips = value;
                    // Replacing the dictionary raises a change, but later refills by
                    // UpdateValidDate act on whichever dictionary is set at that time.
                    this.OnPropertyChanged("ToolTips");
                }
            }
        }

        private void InitializeFields()
        {
            // Starts on the current calendar year.
            this.targetYear = DateTime.Now.Year;
            this.toolTips = new Dictionary<DateTime, string>();
            this.validDate = new ObservableCollection<DateTime>();
            this.SelectedDate = new ObservableCollection<DateTime>();
        }

        public void ClearSelectedDate()
        {
            this.SelectedDate.Clear();
        }

        private void UpdateValidDate()
        {
            this.validDate.Clear();
            // Cleared before the null check, so having no system leaves the list and the tooltips
            // empty.
            this.toolTips.Clear();

            if (this.selectedSystem == null)
            {
                return;
            }

            var specification = new MonthlySelectableSpecification();
            // With 3 report files in a month, the tooltip reads the scheduled name followed by
            // ":3".
            var toolTipFormat = DomainContext.DefaultSetting.ScheduledName + ":{0}";
            for (int index = 0; index < 12; index++)
            {
                // With TopMonth 4, the loop covers months 4 to 12 of TargetYear and then months 1
                // to 3 of the following year.
                var date = new DateTime(this.targetYear, this.TopMonth, 1).AddMonths(index);
                if (specification.HasReportFiles(this.selectedSystem.DataDirectory, date.Year, date.Month))
                {
                    this.validDate.Add(date);
                    // The file count comes from a second query of the same month, made only when
                    // HasReportFiles was true.
                    var items = specification.GetReportFiles(this.selectedSystem.DataDirectory, date.Year, date.Month).ToList();
                    // The keys are distinct month starts and the dictionary was cleared first, so
                    // Add never meets a duplicate key.
                    this.toolTips.Add(date, string.Format(toolTipFormat, items.Count));
                }
            }
        }
    }
}
