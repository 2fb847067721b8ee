/*
 * Holds one weekday's billing patterns as a list of BillingTimeValueViewModel wrappers built from
 * a Schedule, and turns that list into chart segment values. Each Start/End property returns the
 * gap between an entry's GraphTime and the one before it, so the values stack into a bar.
 * IsSelected decides whether the plain series or the Selected series carries those values; the
 * other series returns zero. Add, Delete, Edit and CopyBy change the list and set IsDirty. Delete
 * and Edit act on ActiveStartPattern and ActiveEndPattern, so the caller must set those first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRIVIA.Framework.UI.Forms.Control;

namespace Midarel.RCS.ViewModels
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using Models.Schedules;

    /// <summary>
    /// 週間設定の一曜日分の設定を表現します。
    /// </summary>
    public class BillingWeeklyScheduleViewModel : ViewModelBase
    {
        #region Private Fields

        /// <summary>
        /// Read only by InitializeFields, to seed the list, and by the Model getter in this class.
        /// </summary>
        private Schedule weeklySchedule;
        /// <summary>
        /// Supplies the localized resources that DayOfWeekToString reads.
        /// </summary>
        private ControlManager controlManager;
        /// <summary>
        /// The chart properties read this list by index, so its order decides every segment value.
        /// Edit and CopyBy assign a new instance, so a reference obtained earlier from TimeValues
        /// keeps showing the old list.
        /// </summary>
        private ObservableCollection<BillingTimeValueViewModel> timeValues;
        private DayOfWeek dayOfWeek;
        /// <summary>
        /// Every mutator in this class sets this to true, and nothing here sets it back to false.
        /// </summary>
        private bool isDirty;

        #endregion

        #region Constructor & Dispose

        /// <summary>
        /// <see cref="BillingWeeklyScheduleViewModel"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="weeklySchedule">週間設定。</param>
        /// <param name="dayOfWeek">曜日。</param>
        /// <param name="controlManager">コントロールマネージャ。</param>
        public BillingWeeklyScheduleViewModel(Schedule weeklySchedule, DayOfWeek dayOfWeek, ControlManager controlManager)
        {
            this.weeklySchedule = weeklySchedule;
            this.controlManager = controlManager;
            this.dayOfWeek = dayOfWeek;
            // Must run after weeklySchedule is assigned, because it enumerates
            // weeklySchedule.TimeValues.
            this.InitializeFields();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 変更されているかどうかを示す値を取得または設定します。
        /// </summary>
        public bool IsDirty
        {
            get { return this.isDirty; }
            set
            {
                // Raises IsDirty only on a real change, so a run of edits notifies once until the
                // flag is reset elsewhere.
                if (this.isDirty != value)
                {
                    this.isDirty = value;
                    this.OnPropertyChanged("IsDirty");
                }
            }
        }

        /// <summary>
        /// アクティブな開始パターンの時系列ビュー モデルを取得または設定します。
        /// </summary>
        public BillingTimeValueViewModel ActiveStartPattern { get; set; }

        /// <summary>
        /// アクティブな終了パターンの時系列ビュー モデルを取得または設定します。
        /// </summary>
        public BillingTimeValueViewModel ActiveEndPattern { get; set; }

        /// <summary>
        /// 曜日を取得します。
        /// </summary>
        public DayOfWeek DayOfWeek
        {
            get { return this.dayOfWeek; }
        }

        /// <summary>
        /// 曜日を表すローカライズされた文字列を取得します。
        /// </summary>
        public string DayOfWeekToString
        {
            get
            {
                // Looks up the resource group for the weekly chart; its items pair a Value with a
                // display Content.
                var key = new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity("BillingScheduleSettingWindow", "WeeklyDataChart");
                var dayOfWeekResources = this.controlManager.Resource.GetResourceEntity(key);
                if (dayOfWeekResources == null)
                {
                    return string.Empty;
                }

                // Matches the item whose Value equals the enum name, e.g. DayOfWeek.Monday is
                // compared with "Monday". First throws InvalidOperationException when the group
                // exists but holds no such item.
                return dayOfWeekResources.Items.First(x =>
                    (string)x.Value == this.DayOfWeek.ToString()).Content.ToString();
            }
        }

        /// <summary>
        /// 曜日の時系列ビュー モデルのコレクションを取得します。
        /// </summary>
        public ObservableCollection<BillingTimeValueViewModel> TimeValues
        {
            get { return this.timeValues; }
        }

        /// <summary>
        /// 選択中を表す値を取得または設定します。
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 時系列の要素数を返します。
        /// </summary>
        public int Count
        {
            // The chart properties compare this with the index they read, so they never index past
            // the end of the list.
            get { return this.TimeValues.Count; }
        }

        /// <summary>
        /// 開始①のグラフ値を取得します。
        /// </summary>
        public double Start1
        {
            get
            {
                // Every value in the plain series is zero while IsSelected is true, so only the
                // Selected series is drawn. Start1 is the first entry's absolute GraphTime, which
                // forms the base of the stack.
                if (IsSelected || Count <= 0)
                {
                    return 0;
                }

                return this.TimeValues[0].GraphTime;
            }
        }

        /// <summary>
        /// 終了①のグラフ値を取得します。
        /// </summary>
        public double End1
        {
            get
            {
                if (IsSelected || Count <= 1)
                {
                    return 0;
                }

                // Each later property is the gap from the previous entry. With GraphTimes 8, 12,
                // 13 and 17 the values are Start1 8, End1 4, Start2 1 and End2 4, and their
                // running sum gives back each entry's GraphTime.
                return this.TimeValues[1].GraphTime - this.TimeValues[0].GraphTime;
            }
        }

        /// <summary>
        /// 開始②のグラフ値を取得します。
        /// </summary>
        public double Start2
        {
            get
            {
                if (IsSelected || Count <= 2)
                {
                    return 0;
                }

                return this.TimeValues[2].GraphTime - this.TimeValues[1].GraphTime;
            }
        }

        /// <summary>
        /// 終了②のグラフ値を取得します。
        /// </summary>
        public double End2
        {
            get
            {
                if (IsSelected || Count <= 3)
                {
                    return 0;
                }

                return this.TimeValues[3].GraphTime - this.TimeValues[2].GraphTime;
            }
        }

        /// <summary>
        /// 開始③のグラフ値を取得します。
        /// </summary>
        public double Start3
        {
            get
            {
                if (IsSelected || Count <= 4)
                {
                    return 0;
                }

                return this.TimeValues[4].GraphTime - this.TimeValues[3].GraphTime;
            }
        }

        /// <summary>
        /// 終了③のグラフ値を取得します。
        /// </summary>
        public double End3
        {
            get
            {
                if (IsSelected || Count <= 5)
                {
                    return 0;
                }

                return this.TimeValues[5].GraphTime - this.TimeValues[4].GraphTime;
            }
        }

        /// <summary>
        /// 開始④のグラフ値を取得します。
        /// </summary>
        public double Start4
        {
            get
            {
                if (IsSelected || Count <= 6)
                {
                    return 0;
                }

                return this.TimeValues[6].GraphTime - this.TimeValues[5].GraphTime;
            }
        }

        /// <summary>
        /// 終了④のグラフ値を取得します。
        /// </summary>
        public double End4
        {
            get
            {
                if (IsSelected || Count <= 7)
                {
                    return 0;
                }

                return this.TimeValues[7].GraphTime - this.TimeValues[6].GraphTime;
            }
        }

        /// <summary>
        /// 開始⑤のグラフ値を取得します。
        /// </summary>
        public double Start5
        {
            get
            {
                if (IsSelected || Count <= 8)
                {
                    return 0;
                }

                return this.TimeValues[8].GraphTime - this.TimeValues[7].GraphTime;
            }
        }

        /// <summary>
        /// 終了⑤のグラフ値を取得します。
        /// </summary>
        public double End5
        {
            get
            {
                // Only the first ten entries have a property; the Count <= 9 guard keeps index 9
                // in range.
                if (IsSelected || Count <= 9)
                {
                    return 0;
                }

                return this.TimeValues[9].GraphTime - this.TimeValues[8].GraphTime;
            }
        }

        /// <summary>
        /// ダミーのグラフ値を取得します。
        /// </summary>
        public double Dammy24H
        {
            get
            {
                // An empty list that is not selected returns the full 24.1. When IsSelected is
                // true this returns zero and SelectedDammy24H carries the value instead.
                if (IsSelected || Count <= 0)
                {
                    return IsSelected ? 0 : 24.1;
                }

                // Fills the bar from the last entry up to 24.1; for example, a last GraphTime of
                // 17 gives 7.1. With at most ten entries, the segments plus this value add up to
                // 24.1.
                return 24.1 - this.TimeValues.LastOrDefault().GraphTime;
            }
        }

        /// <summary>
        /// 選択①開始のグラフ値を取得します。
        /// </summary>
        public double SelectedStart1
        {
            get
            {
                // Mirrors Start1 for the selected state: it is non-zero only while IsSelected is
                // true.
                if (!IsSelected || Count <= 0)
                {
                    return 0;
                }

                return this.TimeValues[0].GraphTime;
            }
        }

        /// <summary>
        /// 選択①終了のグラフ値を取得します。
        /// </summary>
        public double SelectedEnd1
        {
            get
            {
                if (!IsSelected || Count <= 1)
                {
                    return 0;
                }

                return this.TimeValues[1].GraphTime - this.TimeValues[0].GraphTime;
            }
        }

        /// <summary>
        /// 選択②開始のグラフ値を取得します。
        /// </summary>
        public double SelectedStart2
        {
            get
            {
                if (!IsSelected || Count <= 2)
                {
                    return 0;
                }

                return this.TimeValues[2].GraphTime - this.TimeValues[1].GraphTime;
            }
        }

        /// <summary>
        /// 選択②終了のグラフ値を取得します。
        /// </summary>
        public double SelectedEnd2
        {
            get
            {
                if (!IsSelected || Count <= 3)
                {
                    return 0;
                }

                return this.TimeValues[3].GraphTime - this.TimeValues[2].GraphTime;
            }
        }

        /// <summary>
        /// 選択③開始のグラフ値を取得します。
        /// </summary>
        public double SelectedStart3
        {
            get
            {
                if (!IsSelected || Count <= 4)
                {
                    return 0;
                }

                return this.TimeValues[4].GraphTime - this.TimeValues[3].GraphTime;
            }
        }

        /// <summary>
        /// 選択③終了のグラフ値を取得します。
        /// </summary>
        public double SelectedEnd3
        {
            get
            {
                if (!IsSelected || Count <= 5)
                {
                    return 0;
                }

                return this.TimeValues[5].GraphTime - this.TimeValues[4].GraphTime;
            }
        }

        /// <summary>
        /// 選択④開始のグラフ値を取得します。
        /// </summary>
        public double SelectedStart4
        {
            get
            {
                if (!IsSelected || Count <= 6)
                {
                    return 0;
                }

                return this.TimeValues[6].GraphTime - this.TimeValues[5].GraphTime;
            }
        }

        /// <summary>
        /// 選択④終了のグラフ値を取得します。
        /// </summary>
        public double SelectedEnd4
        {
            get
            {
                if (!IsSelected || Count <= 7)
                {
                    return 0;
                }

                return this.TimeValues[7].GraphTime - this.TimeValues[6].GraphTime;
            }
        }

        /// <summary>
        /// 選択⑤開始のグラフ値を取得します。
        /// </summary>
        public double SelectedStart5
        {
            get
            {
                if (!IsSelected || Count <= 8)
                {
                    return 0;
                }

                return this.TimeValues[8].GraphTime - this.TimeValues[7].GraphTime;
            }
        }

        /// <summary>
        /// 選択⑤終了のグラフ値を取得します。
        /// </summary>
        public double SelectedEnd5
        {
            get
            {
                if (!IsSelected || Count <= 9)
                {
                    return 0;
                }

                return this.TimeValues[9].GraphTime - this.TimeValues[8].GraphTime;
            }
        }

        /// <summary>
        /// 選択ダミーのグラフ値を取得します。
        /// </summary>
        public double SelectedDammy24H
        {
            get
            {
                if (!IsSelected || Count <= 0)
                {
                    // An empty list that is selected yields the full 24.1. Together with Dammy24H,
                    // at most one of the two is non-zero in every case.
                    return IsSelected ? 24.1 : 0;
                }

                return 24.1 - this.TimeValues.LastOrDefault().GraphTime;
            }
        }

        /// <summary>
        /// 週次設定のモデルを取得します。
        /// </summary>
        public Schedule Model
        {
            get { return this.weeklySchedule; }
            private set { this.weeklySchedule = value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 時系列が通知した変更を転送します。
        /// </summary>
        /// <param name="sender">イベントの発生源（時系列ビュー モデル）。</param>
        /// <param name="e">イベントデータ。</param>
        private void TimeValue_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises each wrapper's notification under the wrapper's own property name, so
            // listeners on this view model see that name as if this object had changed it.
            this.OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// フィールドを初期化します。
        /// </summary>
        private void InitializeFields()
        {
            // InitializeFields is called only from the constructor, where timeValues is still
            // null, so the Clear branch runs only if it is called again later.
            if (this.timeValues == null)
            {
                this.timeValues = new ObservableCollection<BillingTimeValueViewModel>();
            }
            else
            {
                this.timeValues.Clear();
            }

            foreach (var timeValue in this.weeklySchedule.TimeValues)
            {
                var viewModel = new BillingTimeValueViewModel(timeValue);
                // This subscription is what lets a time change inside one wrapper reach this view
                // model's listeners.
                viewModel.PropertyChanged += this.TimeValue_PropertyChanged;
                this.timeValues.Add(viewModel);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// パターンを追加します
        /// </summary>
        /// <param name="pattern">パターン入力モデル。</param>
        public void Add(PatternInputModel pattern)
        {
            // The third argument is true for the start entry and false for the end entry; both
            // wrappers are then subscribed the same way as in InitializeFields.
            var startTime = new BillingTimeValueViewModel(new TimeValue(pattern.StartHour, pattern.StartMin, true));
            var endTime = new BillingTimeValueViewModel(new TimeValue(pattern.EndHour, pattern.EndMin, false));

            startTime.PropertyChanged += this.TimeValue_PropertyChanged;
            endTime.PropertyChanged += this.TimeValue_PropertyChanged;

            // Only the start decides the position: the pair goes just before the first entry whose
            // GraphTime is greater, start first and end right after it. For example, GraphTimes 8,
            // 12, 18 and 20 plus a pair at 13 and 15 finds 18 at index 2, giving 8, 12, 13, 15,
            // 18, 20. An equal GraphTime does not count as greater, and with no later entry the
            // pair is appended.
            var target = this.timeValues?.FirstOrDefault(x => x.GraphTime > startTime.GraphTime);
            if (target == null)
            {
                this.timeValues.Add(startTime);
                this.timeValues.Add(endTime);
            }
            else
            {
                var index = this.timeValues.IndexOf(target);
                this.timeValues.Insert(index, startTime);
                this.timeValues.Insert(index + 1, endTime);
            }

            this.IsDirty = true;
        }

        /// <summary>
        /// 他の曜日で定義した値をコピーします。
        /// </summary>
        /// <param name="source">コピー元となるビュー モデル。</param>
        public void CopyBy(BillingWeeklyScheduleViewModel source)
        {
            // Builds fresh wrappers around the source's TimeValue objects inside a new collection,
            // so the two days never share wrapper instances.
            this.timeValues = new ObservableCollection<BillingTimeValueViewModel>(
                from x in source.TimeValues
                select new BillingTimeValueViewModel(x.TimeValue));

            this.IsDirty = true;
        }

        /// <summary>
        /// アクティブなパターンを削除します。
        /// </summary>
        public void Delete()
        {
            // Collection Remove returns false instead of throwing when the item is null or absent,
            // so Delete with no active pattern changes nothing but still sets IsDirty.
            this.timeValues.Remove(this.ActiveStartPattern);
            this.timeValues.Remove(this.ActiveEndPattern);
            // Clearing both references keeps a later Delete or Edit from acting on wrappers that
            // are no longer in the list.
            this.ActiveStartPattern = null;
            this.ActiveEndPattern = null;

            this.IsDirty = true;
        }

        /// <summary>
        /// アクティブなパターンを編集します。
        /// </summary>
        /// <param name="pattern">編集内容を持つモデル。</param>
        public void Edit(PatternInputModel pattern)
        {
            // Both active patterns must be set. If ActiveEndPattern is null, the start has already
            // been edited when the NullReferenceException is raised on the next line.
            this.ActiveStartPattern.EditTime(pattern.StartHour, pattern.StartMin);
            this.ActiveEndPattern.EditTime(pattern.EndHour, pattern.EndMin);
            // Edited times can move a pair past its neighbours, so the list is re-sorted by
            // GraphTime into a new collection. OrderBy is stable, so entries with equal GraphTime
            // keep their previous order.
            this.timeValues = new ObservableCollection<BillingTimeValueViewModel>(
                                this.timeValues.OrderBy(x => x.GraphTime));

            this.IsDirty = true;
        }
        #endregion
    }
}
