/*
 * Lets the user pick months of a twelve-month period for the chosen system, offering only months
 * that have report files. Changing the system or the target year rebuilds ValidDate and the
 * tooltip map in place through MonthlySelectableSpecification. A system change also empties
 * SelectedDate first, while a year change keeps it. The selectable years run from the factory
 * reset year to the current year.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Midarel.RCS.Models.Specifications;

namespace Midarel.RCS.ViewModels
{
    public class MonthlySelectorViewModel : ViewModelBase
    {
        private SystemSettingViewModel selectedSystem;
        private int targetYear;

        private ObservableCollection<DateTime> validDate;
        private IDictionary<DateTime,string> toolTips;

        public MonthlySelectorViewModel()
        {
            InitializeFields();
        }

        public SystemSettingViewModel SelectedSystem
        {
            get { return selectedSystem; }
            set
            {
                if (selectedSystem != value)
                {
                    selectedSystem = value;

                    OnPropertyChanged("SelectedSystem");

                    // Dates picked for the previous system are dropped before the valid months are
                    // worked out again.
                    ClearSelectedDate();
                    UpdateValidDate();
                }
            }
        }

        public ObservableCollection<DateTime> ValidDate
        {
            get { return validDate; }
        }

        public int MinimumYear
        {
            get { return DomainContext.RestrictionSetting.FactoryResetDate.Year; }
        }

        public int MaximumYear
        {
            get { return DateTime.Now.Year; }
        }

        public int TopMonth
        {
            get
            {
                if (selectedSystem != null)
                {
                    return selectedSystem.TopMonth;
                }

                return 1;
            }
        }

        public int TargetYear
        {
            get { return targetYear; }
            set
            {
                if (targetYear != value)
                {
                    targetYear = value;

                    // Rebuilt before TargetYear is announced, so handlers of that change already
                    // see the new valid months.
                    UpdateValidDate();
                    this.OnPropertyChanged("TargetYear");
                }
            }
        }

        public ObservableCollection<DateTime> SelectedDate
        {
            get;
            private set;
        }

        public IDictionary<DateTime,string> ToolTips
        {
            get { return toolTips; }
            set
            {
                if (toolTips != value)
                {
                    toolTips = value;
                    OnPropertyChanged("ToolTips");
                }
            }
        }

        private void InitializeFields()
        {
            targetYear = DateTime.Now.Year;
            toolTips = new Dictionary<DateTime, string>();
            validDate = new ObservableCollection<DateTime>();
            SelectedDate = new ObservableCollection<DateTime>();
        }

        public void ClearSelectedDate()
        {
            this.SelectedDate.Clear();
        }

        private void UpdateValidDate()
        {
            // Both are cleared even when no system is selected, which leaves nothing selectable.
            // The same instances are refilled, so ValidDate raises collection changes but no
            // ToolTips property change is raised.
            validDate.Clear();
            toolTips.Clear();

            if (selectedSystem == null)
            {
                return;
            }

            var spec = new MonthlySelectableSpecification();
            var topMonth = this.TopMonth;
            var format = DomainContext.DefaultSetting.ScheduledName + ":{0}";

            for (int i = 0; i < 12; i++)
            {
                // Months roll into the next year. With TopMonth 4 and target year Y, the twelve
                // months run from April of Y to March of Y+1. A TopMonth outside 1 to 12 makes the
                // DateTime constructor throw.
                var t = new DateTime(targetYear, topMonth, 1).AddMonths(i);

                if (spec.HasReportFiles(selectedSystem.DataDirectory, t.Year, t.Month))
                {
                    validDate.Add(t);

                    var fileNames = spec.GetReportFiles(selectedSystem.DataDirectory, t.Year, t.Month).ToList();

                    // After the clear above each month is a distinct key, so Add never meets a
                    // duplicate. The text is the scheduled name followed by the report file count,
                    // such as Name:3.
                    toolTips.Add(t, String.Format(format, fileNames.Count));
                }
            }
        }
    }
}
