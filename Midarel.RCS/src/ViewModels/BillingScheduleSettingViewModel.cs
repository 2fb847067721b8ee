/*
 * Drives the editing screen for one BillingScheduleViewModel. It shows that row's weekly patterns
 * and the first five special-day patterns in display order, and sends add, copy, edit and delete
 * to the right pattern. IsWeekly picks which half every command works on. Each half keeps two
 * selections that rule each other out: an active target (a weekday or a special ID) that receives
 * added or copied patterns, and an active pattern that edit and delete act on. Choosing one clears
 * the other. Edits stay on the child view models; the MasterSchedule itself changes only through
 * BillingScheduleViewModel.Save, which this class doesn't call.
 */
using System;
using VALRIVIA.Framework.UI.Forms.Control;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Midarel.RCS.Models.Schedules;

namespace Midarel.RCS.ViewModels
{
    public class BillingScheduleSettingViewModel : ViewModelBase
    {
        private SystemSettingViewModel systemSetting;
        /// <summary>
        /// The row being edited; its child collections are used directly, so edits here change the
        /// same view models the list row holds.
        /// </summary>
        private BillingScheduleViewModel masterSchedule;
        /// <summary>
        /// Created on the first read of Items and cached.
        /// </summary>
        private BindingList<BillingScheduleViewModel> items;
        private bool isWeekly;
        /// <summary>
        /// Target day for add and copy; set it only through ActiveDayOfWeek so the IsSelected
        /// markers and the paired pattern selection stay in step.
        /// </summary>
        private BillingWeeklyScheduleViewModel activeDayOfWeek;
        private BillingWeeklyScheduleViewModel activePatternWeek;
        private BillingSpecialScheduleViewModel activeSpecial;
        private BillingSpecialScheduleViewModel activePatternSpecial;

        public BillingScheduleSettingViewModel(SystemSettingViewModel systemSetting, BillingScheduleViewModel masterSchedule)
        {
            this.systemSetting = systemSetting;
            this.masterSchedule = masterSchedule;

            // Removing before adding keeps this instance from subscribing twice to the same
            // schedule.
            foreach (var schedule in this.masterSchedule.WeeklySchedules)
            {
                schedule.PropertyChanged -= SettingViewModel_PropertyChanged;
                schedule.PropertyChanged += SettingViewModel_PropertyChanged;
            }

            foreach (var schedule in this.masterSchedule.SpecialSchedules)
            {
                schedule.PropertyChanged -= SettingViewModel_PropertyChanged;
                schedule.PropertyChanged += SettingViewModel_PropertyChanged;
            }

            // Calendar dirty changes feed CanSave through the same handler.
            this.SpecialCalendar.PropertyChanged += SettingViewModel_PropertyChanged;
        }

        #region プロパティ

        /// <summary>
        /// True when any weekly pattern, any of the five exposed special patterns, or the calendar
        /// is dirty; special schedules beyond the first five aren't checked.
        /// </summary>
        public bool CanSave
        {
            get
            {
                if (this.WeeklyItems.Any(x => x.IsDirty))
                {
                    return true;
                }
                else if (this.SpecialItems.Any(x => x.IsDirty))
                {
                    return true;
                }
                else
                {
                    return this.SpecialCalendar.IsDirty;
                }
            }
        }

        /// <summary>
        /// A target must be chosen and its Count must be below 10: a Count of 9 still allows one
        /// more add, while 10 blocks it.
        /// </summary>
        public bool CanAdd
        {
            get
            {
                if (this.IsWeekly)
                {
                    return
                        this.activeDayOfWeek != null
                        && this.activeDayOfWeek.Count < 10;
                }
                else
                {
                    return
                        this.activeSpecial != null
                        && this.activeSpecial.Count < 10;
                }
            }
        }

        public bool CanCopy
        {
            get
            {
                if (this.IsWeekly)
                {
                    return this.activeDayOfWeek != null;
                }
                else
                {
                    return this.activeSpecial != null;
                }
            }
        }

        /// <summary>
        /// Tests the active pattern, not the active target, since the active pattern is what
        /// EditItem and DeleteItem act on.
        /// </summary>
        public bool CanEdit
        {
            get
            {
                if (this.IsWeekly)
                {
                    return this.activePatternWeek != null;
                }
                else
                {
                    return this.activePatternSpecial != null;
                }
            }
        }

        /// <summary>
        /// Wraps the single edited row in a one-item list on the first read and returns that same
        /// list afterwards.
        /// </summary>
        public IEnumerable<BillingScheduleViewModel> Items
        {
            get
            {
                return this.items
                    ??
                    (this.items = new BindingList<BillingScheduleViewModel>(
                        new List<BillingScheduleViewModel>
                        {
                            this.masterSchedule
                        }));
            }
        }

        public IEnumerable<BillingWeeklyScheduleViewModel> WeeklyItems
        {
            get
            {
                // Copy of the row's weekly view models, built in DayOfWeek order from Sunday;
                // reordering this copy never changes the row's own collection.
                var list = this.masterSchedule.WeeklySchedules.ToList();

                // With TopWeekday 1 the Sunday entry moves to the end, so Sun..Sat becomes
                // Mon..Sat, Sun; Remove drops the first match at index 0, not the copy just
                // appended.
                if (systemSetting.TopWeekday == 1)
                {
                    // 週の始まりを月曜始まりにする
                    list.Add(list.First());
                    list.Remove(list.First());
                }

                // After the reverse, a Monday start yields Sun, Sat, Fri, Thu, Wed, Tue, Mon, and
                // a Sunday start yields Sat down to Sun.
                list.Reverse();

                return list;
            }
        }

        public IEnumerable<BillingSpecialScheduleViewModel> SpecialItems
        {
            get
            {
                // Only the first five special schedules are exposed, reversed; with the eight
                // default IDs this gives 5, 4, 3, 2, 1.
                return this.masterSchedule.SpecialSchedules
                    .Take(5)
                    .Reverse()
                    .ToList();
            }
        }

        public BillingSpecialCalendarViewModel SpecialCalendar
        {
            get { return this.masterSchedule.SpecialCalendar; }
        }

        public bool IsWeekly
        {
            get { return this.isWeekly; }
            set
            {
                if (this.isWeekly != value)
                {
                    this.isWeekly = value;
                    this.OnPropertyChanged("IsWeekly");
                }
            }
        }

        /// <summary>
        /// The setter clears the old IsSelected marker, marks the matching day and then clears the
        /// active pattern. The back-and-forth clearing stops because each setter clears the other
        /// only when it receives a non-null value.
        /// </summary>
        public BillingWeeklyScheduleViewModel ActiveDayOfWeek
        {
            get { return this.activeDayOfWeek; }
            set
            {
                if (this.activeDayOfWeek != value)
                {
                    this.activeDayOfWeek = value;

                    var status = this.WeeklyItems.FirstOrDefault(x => x.IsSelected);

                    if (status != null)
                    {
                        status.IsSelected = false;
                    }

                    if (this.activeDayOfWeek != null)
                    {
                        // Matched by DayOfWeek among WeeklyItems; that list holds the row's own
                        // view models, so the marker lands on the shared item.
                        var active = this.WeeklyItems.FirstOrDefault(x => x.DayOfWeek == activeDayOfWeek.DayOfWeek);

                        active.IsSelected = true;

                        this.ActivePatternWeek = null;
                    }

                    this.OnPropertyChanged("ActiveDayOfWeek");
                }
            }
        }

        public BillingWeeklyScheduleViewModel ActivePatternWeek
        {
            get { return this.activePatternWeek; }
            set
            {
                if (this.activePatternWeek != value)
                {
                    this.activePatternWeek = value;

                    if (this.activePatternWeek != null)
                    {
                        this.ActiveDayOfWeek = null;
                    }

                    this.OnPropertyChanged("ActivePatternWeek");
                }
            }
        }

        /// <summary>
        /// Special-day counterpart of ActiveDayOfWeek, matching the target by ID among the five
        /// exposed special items.
        /// </summary>
        public BillingSpecialScheduleViewModel ActiveSpecial
        {
            get { return this.activeSpecial; }
            set
            {
                if (this.activeSpecial != value)
                {
                    this.activeSpecial = value;

                    var status = SpecialItems.FirstOrDefault(x => x.IsSelected);

                    if (status != null)
                    {
                        status.IsSelected = false;
                    }

                    if (this.activeSpecial != null)
                    {
                        var active = SpecialItems.FirstOrDefault(x => x.ID == activeSpecial.ID);

                        active.IsSelected = true;

                        this.ActivePatternSpecial = null;
                    }

                    this.OnPropertyChanged("ActiveSpecial");
                }
            }
        }

        public BillingSpecialScheduleViewModel ActivePatternSpecial
        {
            get { return this.activePatternSpecial; }
            set
            {
                if (this.activePatternSpecial != value)
                {
                    this.activePatternSpecial = value;

                    if (this.activePatternSpecial != null)
                    {
                        this.ActiveSpecial = null;
                    }

                    this.OnPropertyChanged("ActivePatternSpecial");
                }
            }
        }

        /// <summary>
        /// Returns 0 when no special target is chosen; default special IDs run from 1 to 8.
        /// </summary>
        public int ActiveSpecialID
        {
            get
            {
                if (this.activeSpecial == null)
                {
                    return 0;
                }
                else
                {
                    return this.activeSpecial.ID;
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Only IsDirty matters here, and it refreshes CanSave.
        /// </summary>
        void SettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsDirty")
            {
                OnPropertyChanged("CanSave");
            }
        }

        /// <summary>
        /// Needs an active target in the current mode, as CanAdd checks; the items notification
        /// makes bound lists read the reordered copies again.
        /// </summary>
        public void AddItem(PatternInputModel pattern)
        {
            // 曜日ごとのパターン追加
            if (this.IsWeekly)
            {
                this.activeDayOfWeek.Add(pattern);
                this.OnPropertyChanged("WeeklyItems");
            }
            // 日にちごとのパターン追加
            else
            {
                this.activeSpecial.Add(pattern);
                this.OnPropertyChanged("SpecialItems");
            }
        }

        /// <summary>
        /// Hands the active day to CopyBy on each listed day; every listed day must be present in
        /// WeeklyItems.
        /// </summary>
        public void CopyItems(List<DayOfWeek> targetDayOfWeeks)
        {
            foreach (var target in targetDayOfWeeks)
            {
                var affected = this.WeeklyItems.FirstOrDefault(x => x.DayOfWeek == target);
                affected.CopyBy(this.activeDayOfWeek);
            }

            this.OnPropertyChanged("WeeklyItems");
        }

        /// <summary>
        /// Target IDs are looked up only among the five special items that SpecialItems exposes.
        /// </summary>
        public void CopyItems(List<int> targetIDs)
        {
            foreach (var target in targetIDs)
            {
                var affected = this.SpecialItems.FirstOrDefault(x => x.ID == target);
                affected.CopyBy(this.activeSpecial);
            }

            this.OnPropertyChanged("SpecialItems");
        }

        /// <summary>
        /// The active pattern is cleared after its Delete call, so CanEdit reads false until
        /// another pattern is picked.
        /// </summary>
        public void DeleteItem()
        {
            // 曜日ごとのパターン削除
            if (this.IsWeekly)
            {
                this.activePatternWeek.Delete();
                this.ActivePatternWeek = null;

                this.OnPropertyChanged("WeeklyItems");
            }
            // 日にちごとのパターン削除
            else
            {
                this.activePatternSpecial.Delete();
                this.ActivePatternSpecial = null;
                
                this.OnPropertyChanged("SpecialItems");
            }
        }

        /// <summary>
        /// Calls Edit on the active pattern of the current mode, so CanEdit must be true first.
        /// </summary>
        public void EditItem(PatternInputModel pattern)
        {
            // 曜日ごとのパターン編集
            if (this.IsWeekly)
            {
                this.activePatternWeek.Edit(pattern);
                this.OnPropertyChanged("WeeklyItems");
            }
            // 日にちごとのパターン編集
            else
            {
                this.activePatternSpecial.Edit(pattern);
                this.OnPropertyChanged("SpecialItems");
            }
        }

        #endregion
    }
}
