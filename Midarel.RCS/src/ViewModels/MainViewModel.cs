/*
 * Central state for the main window: the configured systems and the selected one, three selection
 * sources (monthly, daily and creation history), the open report windows, and the availability
 * flags for commands. Changing SelectedSystem pushes the same system into all three selection
 * sources. Their selection collections report back through one handler, which announces CanDisplay
 * and CanDownload again. The constructor must build the child view models before loading systems,
 * because selecting the first system writes into them.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Parsed once from the MaximumWindowCount application setting with invariant culture. A
        /// value that is not an integer makes int.Parse, and so the constructor, throw.
        /// </summary>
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
            this.maximumWindowCount = int.Parse(ApplicationUtility.GetApplicationSetting("MaximumWindowCount"),
                NumberStyles.Integer,
                CultureInfo.InvariantCulture);

            // Order matters: UpdateSystemSettings sets SelectedSystem, and that setter uses
            // monthlySelector, dailyCalendar and creationHistory, which exist only after
            // InitializeFields.
            InitializeFields();
            UpdateSystemSettings();
        }

        /// <summary>
        /// 表示操作が可能かどうかを取得します。
        /// </summary>
        public bool CanDisplay
        {
            get
            {
                // All three conditions must hold: a system is selected, it can store reports, and
                // at least one daily date, monthly date or history entry is selected.
                return (SelectedSystem != null
                    && SelectedSystem.IsReportStorable()
                    && HasSelectedTarget);
            }
        }

        /// <summary>
        /// ダウンロード操作が可能かどうかを取得します。
        /// </summary>
        public bool CanDownload
        {
            get
            {
                // Unlike CanDisplay, an online system with a schedule can download with nothing
                // selected. Any other system, or an online system without a schedule, needs a
                // selected target.
                return (SelectedSystem != null
                    && SelectedSystem.IsReportStorable()
                    && ((SelectedSystem.GetMethod == ReportGetMethod.Online && SelectedSystem.HasSchedule)
                        || HasSelectedTarget));
            }
        }

        /// <summary>
        /// 全レポートミドル作成操作が可能かどうかを取得します。
        /// </summary>
        public bool CanCreateAll
        {
            get
            {
                return (SelectedSystem != null
                    && SelectedSystem.IsReportStorable());
            }
        }

        /// <summary>
        /// 期間レポート作成操作が可能かどうかを取得します。
        /// </summary>
        public bool CanCreatePeriod
        {
            get
            {
                // A new specification object is built on every read, and it decides from the
                // system's data folder and its IsOnlyOperationTime flag.
                return (SelectedSystem != null
                    && SelectedSystem.IsReportStorable()
                    && new PeriodReportCreationSpecification().IsSatisfied(SelectedSystem.DataDirectory, SelectedSystem.IsOnlyOperationTime));
            }
        }

        /// <summary>
        /// リムーバブルドライブからの貼り付け操作が可能かどうかを取得します。
        /// </summary>
        public bool CanCopyFromRemovableDrive
        {
            get
            {
                return (SelectedSystem != null
                    && SelectedSystem.IsReportStorable()
                    && SelectedSystem.SystemModel.SystemType.UseRemovableDrive());
            }
        }

        public bool CanSetBillingChedule
        {
            // Billing schedule is offered only for CSV systems, and unlike the other flags it does
            // not require IsReportStorable.
            get { return (SelectedSystem != null && SelectedSystem.SystemModel.SystemType == SystemTypes.Csv); }
        }

        public LanguageMenuViewModel Language { get { return this.language; } }

        /// <summary>
        /// 現在、隠しオプションが利用可能かどうかを設定または取得します。
        /// </summary>
        public bool HiddenMode
        {
            get { return this.hiddenMode; }
            set
            {
                if (this.hiddenMode == value)
                {
                    return;
                }

                this.hiddenMode = value;
                OnPropertyChanged("HiddenMode");
            }
        }

        /// <summary>
        /// システム設定を取得します。
        /// </summary>
        public IBindingList SystemSettings
        {
            get { return this.systemSettings; }
        }

        /// <summary>
        /// 選択されているシステムを設定または取得します。
        /// </summary>
        public SystemSettingViewModel SelectedSystem
        {
            get { return this.selectedSystem; }
            // The new value, including null, goes to the three selection sources before the
            // notification, so anything reacting to SelectedSystem sees them already updated.
            set
            {
                if (this.selectedSystem != value)
                {
                    this.selectedSystem = value;
                    this.monthlySelector.SelectedSystem = value;
                    this.dailyCalendar.SelectedSystem = value;
                    this.creationHistory.SelectedSystem = value;

                    OnPropertyChanged("SelectedSystem");
                }
            }
        }

        /// <summary>
        /// 選択されているシステムのGUIDを取得します。
        /// </summary>
        public string SelectedSystemGuid
        {
            get
            {
                // Returns an empty string, not null, when nothing is selected.
                return (SelectedSystem != null)
                    ? SelectedSystem.Guid
                    : "";
            }
            set
            {
                // A GUID that matches no system sets the selection to null.
                if (SelectedSystem == null || SelectedSystem.Guid != value)
                {
                    SelectedSystem = this.systemSettings.FirstOrDefault(s => s.Guid == value);
                }
            }
        }

        /// <summary>
        /// 月間指定プロバイダーを取得します。
        /// </summary>
        public MonthlySelectorViewModel MonthlySelector
        {
            get { return this.monthlySelector; }
        }

        /// <summary>
        /// 作成履歴プロバイダーを取得します。
        /// </summary>
        public CreationHistoryViewModel CreationHistory
        {
            get { return this.creationHistory; }
        }

        /// <summary>
        /// 一日間指定プロバイダーを取得します。
        /// </summary>
        public DailyCalendarViewModel DailyCalendar
        {
            get { return this.dailyCalendar; }
        }

        public ObservableCollection<ReportParentViewModel> ReportMasters
        {
            get { return this.reportMasters; }
        }

        /// <summary>
        /// アクティブな帳票ウィンドウの数を取得します。
        /// </summary>
        public int ActiveWindowCount
        {
            // Counts the children of every report master; for example, two masters with 2 and 1
            // windows give 3.
            get { return this.reportMasters.SelectMany(m => m.Children).Count(); }
        }

        public int SelectableCount
        {
            // With MaximumWindowCount 10 and 3 open windows this is 7. It goes negative if more
            // windows are open than the maximum.
            get { return this.maximumWindowCount - ActiveWindowCount; }
        }

        private bool HasSelectedTarget
        {
            get
            {
                return this.dailyCalendar.SelectedDate.Any()
                    || this.monthlySelector.SelectedDate.Any()
                    || this.creationHistory.SelectedHistories.Any();
            }
        }

        /// <summary>
        /// Shared by daily, monthly and history selection changes; CanDisplay and CanDownload
        /// both depend on the selection, so both are raised.
        /// </summary>
        private void Calendar_SelectedDateChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("CanDisplay");
            OnPropertyChanged("CanDownload");
        }

        /// <summary>
        /// Only additions and removals of masters reach this handler. Changes inside a master's
        /// Children are not observed here, so callers report them with NotifyChangingStatus.
        /// </summary>
        private void ReportMasters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyChangingStatus();
        }

        private void InitializeFields()
        {
            this.language = new LanguageMenuViewModel();
            this.monthlySelector = new MonthlySelectorViewModel();
            this.monthlySelector.SelectedDate.CollectionChanged += Calendar_SelectedDateChanged;
            this.dailyCalendar = new DailyCalendarViewModel();
            this.dailyCalendar.SelectedDate.CollectionChanged += Calendar_SelectedDateChanged;
            this.reportMasters = new ObservableCollection<ReportParentViewModel>();
            this.reportMasters.CollectionChanged += ReportMasters_CollectionChanged;
            this.creationHistory = new CreationHistoryViewModel();
            // The creation history selection shares the calendar handler, so selecting a history
            // item updates CanDisplay and CanDownload just as selecting a date does.
            this.creationHistory.SelectedHistories.CollectionChanged += Calendar_SelectedDateChanged;
        }

        /// <summary>
        /// システム設定のビューモデルを更新します。
        /// </summary>
        public void UpdateSystemSettings()
        {
            var currentSelectedSystem = this.selectedSystem;

            // The same BindingList instance is kept across refreshes so controls bound to
            // SystemSettings stay attached. Clear raises a reset, and each Add raises an
            // item-added event.
            if (this.systemSettings == null)
            {
                this.systemSettings = new BindingList<SystemSettingViewModel>();
            }
            else
            {
                this.systemSettings.Clear();
            }

            foreach (var setting in DomainContext.Parameter.SystemSettings)
            {
                this.systemSettings.Add(new SystemSettingViewModel(setting));
            }

            // Keeps the previous selection if its GUID still exists; otherwise it falls back to
            // the first system, or null when no systems are configured.
            var first = this.systemSettings.FirstOrDefault();
            if (currentSelectedSystem != null)
            {
                first = (this.systemSettings.FirstOrDefault(s => s.Guid == currentSelectedSystem.Guid))
                    ?? first;
            }

            // The list holds newly created view models, so the previous selection is matched by
            // GUID rather than by reference.
            SelectedSystem = first;
        }

        /// <summary>
        /// 作成履歴の項目のビューモデルを更新します。
        /// </summary>
        public void UpdateCreationHistory()
        {
            this.creationHistory.UpdateHistoryItems();
        }

        /// <summary>
        /// 帳票ウインドウの状態変更を通知します。
        /// </summary>
        public void NotifyChangingStatus()
        {
            OnPropertyChanged("ActiveWindowCount");
            OnPropertyChanged("SelectableCount");
        }

        public void ClearSelectedItems()
        {
            // Clears the selection in all three sources. The selected system and the open report
            // windows are left as they are.
            this.dailyCalendar.ClearSelectedDate();
            this.monthlySelector.ClearSelectedDate();
            this.creationHistory.ClearSelectedItems();
        }
    }
}
