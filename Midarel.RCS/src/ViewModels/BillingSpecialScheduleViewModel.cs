/*
 * Presents one special schedule as an ordered list of time points for a day chart, and lets the
 * user add, edit, delete or copy start/end ranges. The points alternate start and end and are kept
 * sorted by GraphTime, so each consecutive pair forms one range. The Start/End chart properties
 * turn that list into stacked segment lengths for up to five ranges, and Dammy24H tops the bar up
 * to 24.1. IsSelected sends the same lengths either to the plain series or to the Selected series,
 * leaving the other at zero. Each editing method sets IsDirty, and child property changes are
 * re-raised on this view model.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using VALRIVIA.Framework.Globalization.Localizer;
using VALRIVIA.Framework.UI.Forms.Control;
using Midarel.RCS.Models.Schedules;

namespace Midarel.RCS.ViewModels
{
    public class BillingSpecialScheduleViewModel : ViewModelBase
    {
        #region コンストラクタ

        /// <summary>
        /// Keeps only the inner Schedule and the ID of the passed SpecialSchedule; both must be set
        /// before InitializeFields reads the schedule's TimeValues.
        /// </summary>
        public BillingSpecialScheduleViewModel(SpecialSchedule specialSchedule, ControlManager controlManager)
        {
            this.specialSchedule = specialSchedule.Schedule;
            this.controlManager = controlManager;
            this.id = specialSchedule.ID;
            this.InitializeFields();
        }

        #endregion コンストラクタ

        #region フィールド

        /// <summary>
        /// Returned by Model. The editing methods change only the wrapper collection, not this
        /// Schedule's own TimeValues.
        /// </summary>
        private Schedule specialSchedule;
        private ControlManager controlManager;
        private ObservableCollection<BillingTimeValueViewModel> timeValues;
        private int id;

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

        /// <summary>
        /// Start and end points of the range currently chosen for Edit or Delete. Edit dereferences
        /// both, so they must be set before it is called.
        /// </summary>
        public BillingTimeValueViewModel ActiveStartPattern { get; set; }

        public BillingTimeValueViewModel ActiveEndPattern { get; set; }

        public int ID
        {
            get
            {
                return this.id;
            }
        }

        public string SpecialID
        {
            get
            {
                // Looks up the localized SpecialDataChart resource and returns the label of the
                // item whose Value is "Special" plus ID; for example, ID 3 matches "Special3".
                // With no resource it returns an empty string, and with no matching item First
                // throws.
                var resourceEntity = new ResourceEntity("BillingScheduleSettingWindow", "SpecialDataChart");
                var entity = this.controlManager.Resource.GetResourceEntity(resourceEntity);
                if (entity == null)
                {
                    return string.Empty;
                }
                return entity.Items.First(x => (string)(x.Value) == string.Format("Special{0}", this.ID)).Content.ToString();

            }
        }

        public ObservableCollection<BillingTimeValueViewModel> TimeValues 
        {
            get { return this.timeValues; }
        }

        /// <summary>
        /// Plain auto-property: changing it raises no notification, so the chart values below
        /// change only when they are read again.
        /// </summary>
        public bool IsSelected { get; set; }

        #region Chart

        public int Count
        {
            get { return this.TimeValues.Count; }
        }

        /// <summary>
        /// Stacked-bar segments: Start1 is the offset of the first point from 0, and every later
        /// value is the gap from the previous point, so the segments add up to the last point's
        /// time. For example, points 8:00, 12:00, 13:00 and 17:30 give Start1 8, End1 4, Start2 1,
        /// End2 4.5, and Dammy24H 24.1 − 17.5 = 6.6, for a total of 24.1. A segment whose point is
        /// missing returns 0.
        /// </summary>
        public double Start1
        {
            get
            {
                // When selected, this series is zeroed and the Selected copies below carry the
                // values instead.
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 0)
                {
                    return this.TimeValues[0].GraphTime;
                }

                return 0;
            }
        }

        public double End1
        {
            get
            {
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 1)
                {
                    return this.TimeValues[1].GraphTime - this.TimeValues[0].GraphTime;
                }

                return 0;
            }
        }

        public double Start2
        {
            get
            {
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 2)
                {
                    return this.TimeValues[2].GraphTime - this.TimeValues[1].GraphTime;
                }

                return 0;
            }
        }

        public double End2
        {
            get
            {
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 3)
                {
                    return this.TimeValues[3].GraphTime - this.TimeValues[2].GraphTime;
                }

                return 0;
            }
        }

        public double Start3
        {
            get
            {
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 4)
                {
                    return this.TimeValues[4].GraphTime - this.TimeValues[3].GraphTime;
                }

                return 0;
            }
        }

        public double End3
        {
            get
            {
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 5)
                {
                    return this.TimeValues[5].GraphTime - this.TimeValues[4].GraphTime;
                }

                return 0;
            }
        }

        public double Start4
        {
            get
            {
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 6)
                {
                    return this.TimeValues[6].GraphTime - this.TimeValues[5].GraphTime;
                }

                return 0;
            }
        }

        public double End4
        {
            get
            {
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 7)
                {
                    return this.TimeValues[7].GraphTime - this.TimeValues[6].GraphTime;
                }

                return 0;
            }
        }

        public double Start5
        {
            get
            {
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 8)
                {
                    return this.TimeValues[8].GraphTime - this.TimeValues[7].GraphTime;
                }

                return 0;
            }
        }

        public double End5
        {
            get
            {
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 9)
                {
                    return this.TimeValues[9].GraphTime - this.TimeValues[8].GraphTime;
                }

                return 0;
            }
        }

        /// <summary>
        /// Fills the rest of the bar up to 24.1 from the last point, or the whole bar when there
        /// are no points. It uses the last point even if the list has more than ten, which the ten
        /// segment properties above do not cover.
        /// </summary>
        public double Dammy24H
        {
            get
            {
                if (this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 0)
                {
                    // Count > 0 guarantees that LastOrDefault is not null here.
                    return 24.1 - TimeValues.LastOrDefault().GraphTime;
                }

                return 24.1;
            }
        }

        /// <summary>
        /// Mirror of Start1 through Dammy24H with the condition inverted: each returns its value
        /// only while IsSelected is true, otherwise 0.
        /// </summary>
        public double SelectedStart1
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 0) 
                {
                    return this.TimeValues[0].GraphTime;
                }

                return 0;
            }
        }

        public double SelectedEnd1
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 1)
                {
                    return this.TimeValues[1].GraphTime - this.TimeValues[0].GraphTime;
                }

                return 0;
            }
        }

        public double SelectedStart2
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 2)
                {
                    return this.TimeValues[2].GraphTime - this.TimeValues[1].GraphTime;
                }

                return 0;
            }
        }

        public double SelectedEnd2
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 3)
                {
                    return this.TimeValues[3].GraphTime - this.TimeValues[2].GraphTime;
                }

                return 0;
            }
        }

        public double SelectedStart3
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 4)
                {
                    return this.TimeValues[4].GraphTime - this.TimeValues[3].GraphTime;
                }

                return 0;
            }
        }

        public double SelectedEnd3
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 5)
                {
                    return this.TimeValues[5].GraphTime - this.TimeValues[4].GraphTime;
                }

                return 0;
            }
        }

        public double SelectedStart4
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 6)
                {
                    return this.TimeValues[6].GraphTime - this.TimeValues[5].GraphTime;
                }

                return 0;
            }
        }

        public double SelectedEnd4
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 7)
                {
                    return this.TimeValues[7].GraphTime - this.TimeValues[6].GraphTime;
                }

                return 0;
            }
        }

        public double SelectedStart5
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 8)
                {
                    return this.TimeValues[8].GraphTime - this.TimeValues[7].GraphTime;
                }

                return 0;
            }
        }

        public double SelectedEnd5
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 9)
                {
                    return this.TimeValues[9].GraphTime - this.TimeValues[8].GraphTime;
                }

                return 0;
            }
        }

        public double SelectedDammy24H
        {
            get
            {
                if (!this.IsSelected)
                {
                    return 0;
                }

                if (this.Count > 0)
                {
                    return 24.1 - TimeValues.LastOrDefault().GraphTime;
                }

                return 24.1;
            }
        }


        #endregion Chart


        public Schedule Model
        {
            get { return specialSchedule; }
            private set { specialSchedule = value; }
        }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// Re-raises each child's property change under the same name on this view model, so
        /// bindings to this object see it.
        /// </summary>
        void TimeValue_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(e.PropertyName);
        }

        private void InitializeFields()
        {
            if (this.timeValues == null)
            {
                this.timeValues = new ObservableCollection<BillingTimeValueViewModel>();
            }
            else
            {
                this.timeValues.Clear();
            }

            foreach (var item in this.specialSchedule.TimeValues) 
            {
                var timeValue = new BillingTimeValueViewModel(item);
                // Each wrapped point is subscribed so its property changes reach this view model
                // through TimeValue_PropertyChanged.
                timeValue.PropertyChanged += this.TimeValue_PropertyChanged;
                this.timeValues.Add(timeValue);
            }
        }

        public void Add(PatternInputModel pattern)
        {
            // The third TimeValue argument is true for the start point and false for the end
            // point; EditTime later passes the existing point's IsRun in this position.
            var startPattern = new BillingTimeValueViewModel(new TimeValue(pattern.StartHour, pattern.StartMin, true));
            var endPattern = new BillingTimeValueViewModel(new TimeValue(pattern.EndHour, pattern.EndMin, false));

            startPattern.PropertyChanged += this.TimeValue_PropertyChanged;
            endPattern.PropertyChanged += this.TimeValue_PropertyChanged;

            // Placement uses only the start time: the pair goes just before the first point
            // strictly later than the start, or at the end if there is none. For example, with
            // points 8 and 12, a new 6–7 range finds next = 8 at index 0, so 6 goes to index 0 and
            // 7 to index 1. A start equal to an existing point lands after it, and the end time is
            // not compared with later points.
            var next = this.timeValues?.FirstOrDefault(x => x.GraphTime > startPattern.GraphTime);
            if (next == null)
            {
                this.timeValues.Add(startPattern);
                this.timeValues.Add(endPattern);
            }
            else
            {
                var index = this.timeValues.IndexOf(next);
                this.timeValues.Insert(index, startPattern);
                this.timeValues.Insert(index + 1, endPattern);
            }

            this.IsDirty = true;
        }

        public void CopyBy(BillingSpecialScheduleViewModel source)
        {
            // Replaces the collection instance with new wrappers built from each source point's
            // TimeValue. Unlike those from InitializeFields and Add, these wrappers are not
            // subscribed to TimeValue_PropertyChanged.
            this.timeValues = new ObservableCollection<BillingTimeValueViewModel>(source.TimeValues.Select(x => new BillingTimeValueViewModel(x.TimeValue)));
            this.IsDirty = true;
        }

        public void Delete()
        {
            // Remove returns false without throwing for a point not in the list, including null,
            // so Delete with no active range only sets IsDirty.
            this.timeValues.Remove(this.ActiveStartPattern);
            this.timeValues.Remove(this.ActiveEndPattern);
            this.ActiveStartPattern = null;
            this.ActiveEndPattern = null;
            this.IsDirty = true;
        }

        public void Edit(PatternInputModel pattern)
        {
            // EditTime swaps the TimeValue inside each wrapper, keeping the wrapper objects and
            // their subscriptions.
            this.ActiveStartPattern.EditTime(pattern.StartHour, pattern.StartMin);
            this.ActiveEndPattern.EditTime(pattern.EndHour, pattern.EndMin);
            // Re-sorting into a new collection restores GraphTime order after the edit, and
            // OrderBy is stable, so equal times keep their previous order. Sorting is per point,
            // not per pair, so an edit that crosses another range can interleave starts and ends.
            this.timeValues = new ObservableCollection<BillingTimeValueViewModel>(this.timeValues.OrderBy(x => x.GraphTime));
            this.IsDirty = true;
        }

        #endregion メソッド
    }
}
