/*
 * Coordinates the main screen. It loads system settings into a bindable list, keeps one selected
 * system and pushes it to the monthly selector, daily calendar and creation history. It turns
 * their selections into the CanDisplay, CanDownload, CanCreateAll and CanCreatePeriod flags. It
 * also tracks open report windows through ReportMasters and counts them against a maximum read
 * from the application settings. Selection changes in any of the three child collections
 * re-announce the two selection-dependent flags, and changes to ReportMasters re-announce the
 * window counts.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Forms;
using Midarel.RCS.Models;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Models.Services;
using Midarel.RCS.Models.Services.Excel;
using Midarel.RCS.ViewModels.Services;
using Midarel.RCS.Models.Errors;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        private readonly int maximumWindowCount;

        private LanguageMenuViewModel language;
        private bool hiddenMode;
        private BindingList<SystemSettingViewModel> systemSettings;
        private SystemSettingViewModel selectedSystem;
        private MonthlySelectorViewModel monthlySelector;
        private DailyCalendarViewModel dailyCalendar;
        private CreationHistoryViewModel creationHistory;
        private ObservableCollection<ReportParentViewModel> reportMasters;

        public MainViewModel()
        {
            // int.Parse throws if the setting is missing or not an integer, so a bad value stops
            // construction. NumberStyles.Integer allows surrounding white space and a leading
            // sign.
            this.maximumWindowCount = int.Parse(
                ApplicationUtility.GetApplicationSetting("MaximumWindowCount"),
                System.Globalization.NumberStyles.Integer,
                System.Globalization.CultureInfo.InvariantCulture);

            // The children must exist before UpdateSystemSettings runs, because it assigns
            // SelectedSystem, and that setter writes to the monthly selector, daily calendar and
            // creation history.
            this.InitializeFields();
            this.UpdateSystemSettings();
        }

        #region 表示可能状態
        public bool CanDisplay
        {
            get
            {
                return this.selectedSystem != null && this.selectedSystem.IsReportStorable() && this.HasSelectedTarget;
            }
        }

        public bool CanDownload
        {
            get
            {
                // A terminal download needs no selected date, month or history; any other method
                // needs at least one selected target.
                return this.selectedSystem != null && this.selectedSystem.IsReportStorable() &&
                    (this.selectedSystem.GetMethod == (int)DownloadMethodType.Terminal || HasSelectedTarget);
            }
        }

        public bool CanCreateAll
        {
            get
            {
                return this.selectedSystem != null && this.selectedSystem.IsReportStorable();
            }
        }

        public bool CanCreatePeriod
        {
            get
            {
                // A new specification is evaluated against the data directory on every read, so
                // the result follows the directory's current state rather than a cached one.
                return this.selectedSystem != null && this.selectedSystem.IsReportStorable() &&
                    new PeriodReportCreationSpecification().IsSatisfied(this.selectedSystem.DataDirectory);
            }
        }
        #endregion

        public LanguageMenuViewModel Language
        {
            get
            {
                return this.language;
            }
        }

        public bool HiddenMode
        {
            get
            {
                return this.hiddenMode;
            }

            set
            {
                if (this.hiddenMode != value)
                {
                    this.hiddenMode = value;
                    this.OnPropertyChanged("HiddenMode");
                }
            }
        }

        public IBindingList SystemSettings
        {
            get
            {
                return this.systemSettings;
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
                    // The children get the new system before the notification is raised, so
                    // listeners to SelectedSystem already see them updated.
                    this.selectedSystem = value;
                    this.monthlySelector.SelectedSystem = value;
                    this.dailyCalendar.SelectedSystem = value;
                    this.creationHistory.SelectedSystem = value;
                    this.OnPropertyChanged("SelectedSystem");
                }
            }
        }

        public string SelectedSystemGuid
        {
            get
            {
                if (this.SelectedSystem != null)
                {
                    return this.SelectedSystem.Guid;
                }
                else
                {
                    return "";
                }
            }

            set
            {
                // Only a Guid that differs from the current one triggers a lookup. A Guid with no
                // match yields null and clears the selection here and in all three children.
                if (this.SelectedSystem == null || this.SelectedSystem.Guid != value)
                {
                    this.SelectedSystem = this.systemSettings.FirstOrDefault(s => s.Guid == value);
                }
            }
        }

        public MonthlySelectorViewModel MonthlySelector
        {
            get
            {
                return this.monthlySelector;
            }
        }

        public CreationHistoryViewModel CreationHistory
        {
            get
            {
                return this.creationHistory;
            }
        }

        public DailyCalendarViewModel DailyCalendar
        {
            get
            {
                return this.dailyCalendar;
            }
        }

        public ObservableCollection<ReportParentViewModel> ReportMasters
        {
            get
            {
                return this.reportMasters;
            }
        }

        public int ActiveWindowCount
        {
            get
            {
                // Counts the children of all parents. For example, two parents with 2 and 3
                // windows give 5; with a maximum of 10, SelectableCount is then 5. SelectableCount
                // goes below zero if more windows are open than the maximum.
                return this.reportMasters.SelectMany(m => m.Children).Count();
            }
        }

        public int SelectableCount
        {
            get { return this.maximumWindowCount - this.ActiveWindowCount; }
        }

        private bool HasSelectedTarget
        {
            get
            {
                // Any single selection in the calendar, the month selector or the history list is
                // enough.
                return this.dailyCalendar.SelectedDate.Any() ||
                    this.monthlySelector.SelectedDate.Any() ||
                    this.creationHistory.SelectedHistories.Any();
            }
        }

        private void Calendar_SelectedDateChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // CanDisplay and CanDownload both depend on the selection, so both are re-announced.
            this.OnPropertyChanged("CanDisplay");
            this.OnPropertyChanged("CanDownload");
        }

        private void ReportMasters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A change inside one parent's Children does not raise this collection's event, so in
            // that case the counts are refreshed only when NotifyChangingStatus is called
            // directly.
            this.NotifyChangingStatus();
        }

        #region Method
        private void InitializeFields()
        {
            this.language = new LanguageMenuViewModel();
            this.monthlySelector = new MonthlySelectorViewModel();
            // One handler serves all three selection collections, so a change in any of them
            // refreshes CanDisplay and CanDownload.
            this.monthlySelector.SelectedDate.CollectionChanged += Calendar_SelectedDateChanged;
            this.dailyCalendar = new DailyCalendarViewModel();
            this.dailyCalendar.SelectedDate.CollectionChanged += Calendar_SelectedDateChanged;
            this.reportMasters = new ObservableCollection<ReportParentViewModel>();
            this.reportMasters.CollectionChanged += this.ReportMasters_CollectionChanged;
            this.creationHistory = new CreationHistoryViewModel();
            this.creationHistory.SelectedHistories.CollectionChanged += Calendar_SelectedDateChanged;
        }

        public void UpdateSystemSettings()
        {
            var currentSelectedSystem = this.selectedSystem;
            if (this.systemSettings == null)
            {
                // The list is created once and cleared on later calls, so a view bound to
                // SystemSettings keeps the same list instance.
                this.systemSettings = new BindingList<SystemSettingViewModel>();
            }
            else
            {
                this.systemSettings.Clear();
            }

            var param = DomainContext.Parameter;
            foreach (var s in param.SystemSettings)
            {
                this.systemSettings.Add(new SystemSettingViewModel(s));
            }

            // The entries are new objects, so the old selection is matched by Guid. If B was
            // selected and the new list is [A, B], the new B is selected; if B is gone, the first
            // entry A is used; an empty list selects null.
            var selected = this.systemSettings.FirstOrDefault();
            if (currentSelectedSystem != null)
            {
                selected = this.systemSettings.FirstOrDefault(s => s.Guid == currentSelectedSystem.Guid) ?? selected;
            }
            this.SelectedSystem = selected;
        }

        /// <summary>
        /// 生成履歴情報を更新する。
        /// </summary>
        public void UpdateCreationHistory()
        {
            this.creationHistory.UpdateHistoryItems();
        }

        public void NotifyChangingStatus()
        {
            // Both counts are derived from ReportMasters, so they are announced together.
            this.OnPropertyChanged("ActiveWindowCount");
            this.OnPropertyChanged("SelectableCount");
        }

        /// <summary>
        /// 選択項目をすべて未選択に更新する。
        /// </summary>
        public void ClearSelectedItems()
        {
            this.dailyCalendar.ClearSelectedDate();
            this.monthlySelector.ClearSelectedDate();
            this.creationHistory.ClearSelectedItems();
        }
        #endregion


    }
}
