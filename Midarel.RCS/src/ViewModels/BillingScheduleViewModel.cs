/*
 * Wraps one unit and its MasterSchedule for the schedule list and the editing screen.
 * InitializeFields builds child view models from the model. It makes one weekly view model per
 * weekly entry, tagged with a DayOfWeek by position, and one special view model per exception
 * entry, or eight empty placeholders when there are none. It also builds a calendar view model.
 * Child notifications are raised again here under the same names. Save copies the children's
 * values back into the model by position, and the other commands replace or change the model and
 * mark the row dirty, leaving the disk write to BillingScheduleListViewModel.SaveItems.
 */
using VALRIVIA.Framework.UI.Forms.Control;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Midarel.RCS.Entity;
using Midarel.RCS.Models.Schedules;

namespace Midarel.RCS.ViewModels
{
    public class BillingScheduleViewModel : ViewModelBase
    {
        private SystemSettingViewModel selectedSystem;
        private string floorName;
        private string tenantName;
        private string areaName;
        private AcNameEntity unit;
        private MasterSchedule masterSchedule;
        private ControlManager controlManager;
        private bool selected;
        /// <summary>
        /// Row-level flag that every model change here sets; the list clears it after saving.
        /// </summary>
        private bool isDirty;
        private ObservableCollection<BillingWeeklyScheduleViewModel> weeklySchedules;
        private ObservableCollection<BillingSpecialScheduleViewModel> specialSchedules;
        private BillingSpecialCalendarViewModel specialCalendar;

        public BillingScheduleViewModel(SystemSettingViewModel selectedSystem, string floorName, string tenantName, string areaName, AcNameEntity unit, MasterSchedule masterSchedule, ControlManager controlManager)
        {
            this.selectedSystem = selectedSystem;
            this.floorName = floorName;
            this.tenantName = tenantName;
            this.areaName = areaName;
            this.unit = unit;
            this.masterSchedule = masterSchedule;

            // UI系部品
            this.controlManager = controlManager;

            this.InitializeFields();
        }

        /// <summary>
        /// Shares the source's MasterSchedule and unit rather than cloning them, then builds its
        /// own child view models over that model; Selected and IsDirty start false.
        /// </summary>
        public BillingScheduleViewModel(BillingScheduleViewModel originalSetting)
        {
            this.selectedSystem = originalSetting.selectedSystem;
            this.floorName = originalSetting.floorName;
            this.tenantName = originalSetting.tenantName;
            this.areaName = originalSetting.areaName;
            this.unit = originalSetting.unit;
            this.masterSchedule = originalSetting.masterSchedule;
            
            // UI系部品
            this.controlManager = originalSetting.controlManager;

            this.InitializeFields();
        }

        #region プロパティ

        /// <summary>
        /// Returns 0 when there is no unit, which ExistUnit and the list use to hide the row.
        /// </summary>
        public int No
        {
            get
            {
                return unit?.No ?? 0;
            }
        }
        public string FloorName
        {
            get
            {
                return this.floorName;
            }
        }
        public string TenantName
        {
            get
            {
                return this.tenantName;
            }
        }
        public string AreaName
        {
            get
            {
                return this.areaName;
            }
        }
        public string UnitName
        {
            get
            {
                return unit?.Name;
            }
        }
        /// <summary>
        /// Shows "---" for a row whose schedule isn't enabled; the private setter writes straight
        /// into the model.
        /// </summary>
        public string ScheduleName
        {
            get
            {
                if (!IsEnable)
                {
                    return "---";
                }

                return masterSchedule.Name;
            }
            private set
            {
                this.masterSchedule.Name = value;
            }
        }
        public bool IsDirty
        {
            get
            {
                return this.isDirty;
            }
            set
            {
                if (this.isDirty != value)
                {
                    this.isDirty = value;
                    this.OnPropertyChanged("IsDirty");
                }
            }
        }

        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                if (this.selected != value)
                {
                    this.selected = value;
                    this.OnPropertyChanged("Selected");
                }
            }
        }
        public bool IsEnable
        {
            get
            {
                return this.masterSchedule.EnabledMasterSchedule;
            }
            private set
            {
                this.masterSchedule.EnabledMasterSchedule = value;
            }
        }
        public bool ExistUnit
        {
            get
            {
                return this.No != 0;
            }
        }

        public ObservableCollection<BillingWeeklyScheduleViewModel> WeeklySchedules
        {
            get
            {
                return this.weeklySchedules;
            }
        }

        public ObservableCollection<BillingSpecialScheduleViewModel> SpecialSchedules
        {
            get
            {
                return this.specialSchedules;
            }
        }

        public BillingSpecialCalendarViewModel SpecialCalendar
        {
            get
            {
                return this.specialCalendar;
            }
        }

        public MasterSchedule Model
        {
            get { return this.masterSchedule; }
            private set { this.masterSchedule = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Passes the child's property name on unchanged, so a weekly pattern's IsDirty reaches
        /// listeners as this row's IsDirty even though isDirty itself is unchanged.
        /// </summary>
        void Schedule_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(e.PropertyName);
        }

        private void InitializeFields()
        {
            // 週間スケジュール
            if (this.weeklySchedules == null)
            {
                this.weeklySchedules = new ObservableCollection<BillingWeeklyScheduleViewModel>();
            }
            else
            {
                this.weeklySchedules.Clear();
            }

            var count = 0;
            foreach (var weekly in masterSchedule.WeeklySchedule)
            {
                // The position becomes the DayOfWeek, with index 0 as Sunday and 6 as Saturday, so
                // the model's weekly list is read in that order.
                var viewModel
                    = new BillingWeeklyScheduleViewModel(weekly, (DayOfWeek)count, controlManager);

                viewModel.PropertyChanged += Schedule_PropertyChanged;

                this.weeklySchedules.Add(viewModel);

                count++;
            }

            // 例外日スケジュール
            if (this.specialSchedules == null)
            {
                this.specialSchedules = new ObservableCollection<BillingSpecialScheduleViewModel>();
            }
            else
            {
                this.specialSchedules.Clear();
            }

            if (masterSchedule.ExceptionSchedule.Any())
            {
                foreach (var special in masterSchedule.ExceptionSchedule)
                {
                    var viewModel
                        = new BillingSpecialScheduleViewModel(special, controlManager);

                    viewModel.PropertyChanged += Schedule_PropertyChanged;

                    this.specialSchedules.Add(viewModel);
                }
            }
            else
            {
                // With no stored exception entries, eight placeholders with IDs 1 to 8 and no time
                // values are shown; they enter the model only when Save rebuilds
                // ExceptionSchedule.
                for (int i = 1; i <= 8; i++)
                {
                    var temp = new SpecialSchedule
                    {
                        ID = i,
                        Schedule = new Schedule
                        {
                            TimeValues = new System.Collections.Generic.List<TimeValue>()
                        }
                    };

                    var viewModel
                        = new BillingSpecialScheduleViewModel(temp, controlManager);

                    viewModel.PropertyChanged += Schedule_PropertyChanged;

                    this.specialSchedules.Add(viewModel);
                }
            }

            // カレンダー
            this.specialCalendar
                = new BillingSpecialCalendarViewModel(selectedSystem, masterSchedule.CalendarSchedule);
        }

        public void Activate(string name)
        {
            ScheduleName = name;
            IsEnable = true;

            IsDirty = true;

            // 変更をディスクに保存するのは保存ボタン専用にする。
        }

        public void ActivateFromOther(MasterSchedule clone)
        {
            // Stamps the clone with this row's unit number before it replaces the model, so the
            // pasted schedule belongs to this unit.
            clone.Identifier.InstanceNumber = No;
            Model = clone;
            IsDirty = true;
        }

        public void Save()
        {
            var count = 0;
            // 週間パターン
            foreach (var pattern in WeeklySchedules)
            {
                pattern.IsDirty = false;
                // Writes back by position, relying on WeeklySchedules having been built in the
                // same order as the model's list.
                masterSchedule.WeeklySchedule[count].TimeValues
                    = pattern.TimeValues.Select(x => x.TimeValue).ToList();

                count++;
            }

            // 例外日スケジュール
            count = 0;
            // まずは、スケジュールリストを空っぽにする
            masterSchedule.ExceptionSchedule = Enumerable.Range(1, 8)
                .Select(x => {
                    // Each fresh entry gets an ID from 1 to 8 and an empty time list.
                    return new SpecialSchedule
                    {
                        ID = x,
                        Schedule = new Schedule
                        {
                            TimeValues = Enumerable.Empty<TimeValue>().ToList()
                        }
                    };
                })
                .ToList();

            // The n-th special view model, counting from 0, fills the entry with ID n+1 whatever
            // its own ID is, so at most eight special view models fit.
            foreach (var pattern in SpecialSchedules)
            {
                // Clearing the child flag raises IsDirty, which is passed on as this row's IsDirty
                // notification.
                pattern.IsDirty = false;

                // リストに対してインデックスを指定しないでセットすると「インデックス範囲外」
                // のエラーメッセージが出る。リストの数に空白はないので、リストの数を
                // List<MasterSchedule>のインデックスを使う。
                this.masterSchedule.ExceptionSchedule[count].Schedule.TimeValues
                    = pattern.TimeValues.Select(x => x.TimeValue).ToList();

                count++;
            }

            // カレンダーパターン
            this.SpecialCalendar.IsDirty = false;
            // The calendar flag is cleared, then its save list replaces the model's
            // CalendarSchedule.
            this.masterSchedule.CalendarSchedule = this.SpecialCalendar.MakeSaveList();

            // Marks the row dirty so the list's CanSave turns on; the disk write waits for
            // SaveItems.
            IsDirty = true;
        }

        public void Delete()
        {
            var num = No;

            // Keeps the unit number but swaps in a new MasterSchedule for it, dropping the name
            // and all patterns.
            Model = new MasterSchedule(num);
            IsDirty = true;
        }

        public void EditName(string afterName)
        {
            // The rename is stored in the model's Name and marked dirty for the next SaveItems.
            ScheduleName = afterName;

            IsDirty = true;
        }

        #endregion
    }
}
