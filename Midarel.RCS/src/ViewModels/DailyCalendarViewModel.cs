/*
 * Keeps the state of a one-month calendar for the selected system. The target month drives the
 * scheduled creation dates, which come from a schedule file in the system's data directory or from
 * the system's own schedule settings. It also drives two day lists, schedulable days and meter
 * reading days, each judged by DailySelectableSpecification. Changing SelectedSystem clears the
 * user's selection, reloads the schedule and rebuilds both lists; changing TargetDate recomputes
 * the dates and lists for the new month.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Midarel.RCS.Models.Def;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// 月間カレンダーの状態を管理するビューモデルを表現します。
    /// </summary>
    public class DailyCalendarViewModel : ViewModelBase
    {
        #region Private Fields

        /// <summary>
        /// Null until set. With no system the day lists stay empty, and the date format and week
        /// start fall back to defaults.
        /// </summary>
        private SystemSettingViewModel selectedSystem;
        private ObservableCollection<DateTime> validDate;
        private ObservableCollection<DateTime> meterReadingDate;
        /// <summary>
        /// Backs SufScheduledDate and is filled from GetSufScheduleDate of the loaded schedule for
        /// the target month.
        /// </summary>
        private DateTime? _sufScheduledDate;
        private DateTime? scheduledDate;
        /// <summary>
        /// Only its year and month are used by the update methods below.
        /// </summary>
        private DateTime targetDate;
        /// <summary>
        /// Reloaded only when SelectedSystem changes, so moving between months reuses the same
        /// schedule.
        /// </summary>
        private ReportSchedule selectedSystemSchedule;

        #endregion

        #region Constructor & Deconstructor

        /// <summary>
        /// <see cref="DailyCalendarViewModel"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public DailyCalendarViewModel()
        {
            this.InitializeFields();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 現在選択されているシステム設定を取得または設定します。
        /// </summary>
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
                    // The selection is cleared because it belonged to the previous system.
                    // LoadSystemSchedule also refreshes ScheduledDate and SufScheduledDate, so
                    // only UpdateValidDate has to follow it.
                    this.ClearSelectedDate();
                    this.LoadSystemSchedule();
                    this.UpdateValidDate();
                }
            }
        }

        /// <summary>
        /// システムで現在採用されている日付書式を返します。
        /// </summary>
        private DateFormatType FormatType
        {
            // FormatType drives both DisplayFormat and DateFormat, so both formats change with
            // SelectedSystem.
            get { return this.selectedSystem != null ? (DateFormatType)this.selectedSystem.DateFormatType : DomainContext.DefaultSetting.DateFormatType; }
        }

        /// <summary>
        /// 日付ごとに配置する文字列の書式を取得します。
        /// </summary>
        public string DisplayFormat
        {
            get { return DomainContext.DefaultSetting.GetDateFormat(this.FormatType, true, false, false, false, false, 0); }
        }

        /// <summary>
        /// 日付の書式を取得します。
        /// </summary>
        public string DateFormat
        {
            get { return DomainContext.DefaultSetting.GetEditingDateFormat(this.FormatType, true); }
        }

        /// <summary>
        /// 移動できる範囲の最小日付を取得します。
        /// </summary>
        public DateTime MinimumDate
        {
            // The lower bound comes from the restriction settings; the upper bound, MaximumDate,
            // is today's date, read each time it is requested.
            get { return DomainContext.RestrictionSetting.FactoryResetDate; }
        }

        /// <summary>
        /// 移動できる範囲の最大日付を取得します。
        /// </summary>
        public DateTime MaximumDate
        {
            get { return DateTime.Now.Date; }
        }

        /// <summary>
        /// 選択中のシステムが持つ週頭にあたる曜日を取得します。
        /// </summary>
        public DayOfWeek TopWeekday
        {
            get
            {
                if (this.selectedSystem != null)
                {
                    // The system's stored value is cast to DayOfWeek; without a system the week
                    // starts on Sunday.
                    return (DayOfWeek)this.selectedSystem.TopWeekday;
                }
                else
                {
                    return DayOfWeek.Sunday;
                }
            }
        }

        /// <summary>
        /// 選択中のシステムで作成予定として選択できる日付の一覧を取得します。
        /// </summary>
        public ObservableCollection<DateTime> ValidDate
        {
            get { return this.validDate; }
        }

        /// <summary>
        /// 選択中のシステムで検針日として選択できる日付の一覧を取得します。
        /// </summary>
        public ObservableCollection<DateTime> MeterReadingDate
        {
            get { return this.meterReadingDate; }
        }

        /// <summary>
        /// 選択中のシステムが持つ追加の作成予定日時を取得します。
        /// </summary>
        public DateTime? SufScheduledDate
        {
            get
            {
                return this._sufScheduledDate;
            }

            private set
            {
                // Null to a date, a date to null and one date to another all count as a change and
                // raise a notification.
                if (this._sufScheduledDate != value)
                {
                    this._sufScheduledDate = value;
                    this.OnPropertyChanged("SufScheduledDate");
                }
            }
        }

        /// <summary>
        /// 選択中のシステムが持つ請求書作成予定日時を取得します。
        /// </summary>
        public DateTime? ScheduledDate
        {
            get
            {
                return this.scheduledDate;
            }

            private set
            {
                if (this.scheduledDate != value)
                {
                    this.scheduledDate = value;
                    this.OnPropertyChanged("ScheduledDate");
                }
            }
        }

        /// <summary>
        /// 内容を取得および設定する月を指定する日付を取得または設定します。
        /// </summary>
        public DateTime TargetDate
        {
            get
            {
                return this.targetDate;
            }

            set
            {
                // The date is stored as given even if it is not the first of the month; the
                // updates use only its year and month.
                if (this.targetDate != value)
                {
                    this.targetDate = value;
                    this.OnPropertyChanged("TargetDate");
                    // Schedule dates are refreshed before the day lists, using the cached schedule
                    // and the new month. SelectedDate is kept as it is.
                    this.UpdateScheduleDate();
                    this.UpdateValidDate();
                }
            }
        }

        /// <summary>
        /// ユーザーが選択している日付一覧を取得します。
        /// </summary>
        public ObservableCollection<DateTime> SelectedDate
        {
            get;
            private set;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// フィールドを初期化します。
        /// </summary>
        private void InitializeFields()
        {
            this._sufScheduledDate = null;
            this.scheduledDate = null;

            // カレンダーが月跨ぎをしないように、当月の先頭を設定します。
            var today = DateTime.Today;
            this.targetDate = new DateTime(today.Year, today.Month, 1);

            // 初期状態では日付一覧は空です
            this.validDate = new ObservableCollection<DateTime>();
            this.meterReadingDate = new ObservableCollection<DateTime>();
            // This class never adds to SelectedDate; it only clears it when the system changes.
            this.SelectedDate = new ObservableCollection<DateTime>();
        }

        /// <summary>
        /// 選択されている日付を空にします。
        /// </summary>
        public void ClearSelectedDate()
        {
            this.SelectedDate.Clear();
        }

        /// <summary>
        /// 選択中のシステムの請求書作成スケジュールを読み込み、作成予定日時を更新します。
        /// </summary>
        private void LoadSystemSchedule()
        {
            // Reset first so that a system without a schedule does not keep the previous system's
            // schedule.
            this.selectedSystemSchedule = null;

            if (this.selectedSystem != null)
            {
                this.selectedSystemSchedule = this.GetReportSchedule();
            }

            this.UpdateScheduleDate();
        }

        /// <summary>
        /// 選択中のシステムが持つ請求書作成スケジュールを取得します。
        /// </summary>
        /// <returns>請求書作成スケジュール。存在しないならば null。</returns>
        private ReportSchedule GetReportSchedule()
        {
            // The file name comes from the application setting "Report" and is joined to the
            // system's data directory.
            var filePath = Path.Combine(this.selectedSystem.DataDirectory, ApplicationUtility.GetApplicationSetting("Report"));
            if (File.Exists(filePath))
            {
                // A schedule file takes precedence over the schedule settings held by the system
                // view model.
                return new ReportFile(this.selectedSystem.SystemModel.SystemType, this.selectedSystem.SystemModel.ServerType).Read(filePath);
            }
            else if (this.selectedSystem.HasSchedule)
            {
                // Without a file, a schedule is built from the system's own day and time, with the
                // time formatted using the "HH:mm" pattern.
                return new ReportSchedule()
                {
                    ScheduleDay = this.selectedSystem.ScheduleDay,
                    ScheduleTime = this.selectedSystem.ScheduleTime.ToString("HH:mm"),
                };
            }
            else
            {
                // Null means no schedule, and UpdateScheduleDate then sets both dates to null.
                return null;
            }
        }

        /// <summary>
        /// 選択中のシステムの請求書作成スケジュールから対象月の作成予定日時を取得し、プロパティを更新します。
        /// </summary>
        private void UpdateScheduleDate()
        {
            if (this.selectedSystemSchedule != null)
            {
                // Both dates are computed for the year and month of targetDate; the private
                // setters notify only when a value differs.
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
        /// 対象月の各日が選択可能かどうかを基に有効な日付一覧を更新します。
        /// </summary>
        private void UpdateValidDate()
        {
            // Both lists are cleared first, so with no system they end up empty and a month change
            // never keeps the previous month's days.
            this.validDate.Clear();
            this.meterReadingDate.Clear();

            if (this.selectedSystem == null)
            {
                return;
            }

            DailySelectableSpecification spec = new DailySelectableSpecification();
            // Walks every day of the target month, e.g. 29 days for February 2024 and 30 for
            // April.
            int daysInMonth = DateTime.DaysInMonth(this.targetDate.Year, this.targetDate.Month);
            for (int day = 1; day <= daysInMonth; day++)
            {
                DateTime target = new DateTime(this.targetDate.Year, this.targetDate.Month, day);

                // Each day is judged from the system's data directory. The style is a set of
                // flags, so one day can land in both lists.
                SelectableStyle style = spec.GetSelectableStyle(this.selectedSystem.DataDirectory, target);
                if (style.HasFlag(SelectableStyle.Scheduled))
                {
                    this.validDate.Add(target);
                }

                if (style.HasFlag(SelectableStyle.MeterReading))
                {
                    this.meterReadingDate.Add(target);
                }
            }
        }

        #endregion
    }
}
