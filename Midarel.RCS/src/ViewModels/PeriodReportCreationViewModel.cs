/*
 * Holds the begin and end dates of a period report, and for each date a continuous range of
 * meter-reading numbers given as a first and last number. When a date changes, its range is
 * recomputed by UpdateMeterReadingNo. If the date is a meter-reading date for the system's data
 * directory, the range runs from the smallest to the largest target number; otherwise it is 0 to
 * 0, which displays as an empty string. While both dates are the same day, the two ranges are
 * linked, so SetMeterReadingNo copies whatever is set on one side to the other. ValidateBeginDate
 * is bound to SelectedBeginDate through CustomValidation, and CanRegister reports that no error is
 * present.
 */
namespace Midarel.RCS.ViewModels
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using Midarel.RCS.Extensions;
    using Midarel.RCS.Models;
    using Midarel.RCS.Models.Specifications;
    using Midarel.RCS.Preferences;

    /// <summary>
    /// 汇总表作成画面で表示する項目を保持します。
    /// </summary>
    public class PeriodReportCreationViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Supplies the data directory for the date and number lookups, the system for both
        /// calendars and the date format type.
        /// </summary>
        private SystemSettingViewModel systemSetting;
        private DateTime? selectedBeginDate;
        private DateTime? selectedEndDate;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="PeriodReportCreationViewModel"/> クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="systemSetting">システム設定</param>
        public PeriodReportCreationViewModel(SystemSettingViewModel systemSetting)
        {
            this.systemSetting = systemSetting;
            // Creates both calendars once; their properties have private setters.
            this.InitializeFields();
        }

        #endregion

        #region Properties

        /// <summary>
        /// システム設定を取得します。
        /// </summary>
        public SystemSettingViewModel SystemSetting
        {
            get { return this.systemSetting; }
        }

        /// <summary>
        /// システム名を取得します。
        /// </summary>
        public string SystemName
        {
            get { return this.systemSetting.SystemName; }
        }

        /// <summary>
        /// 開始年月日の値を取得または設定します。
        /// </summary>
        [CustomValidation(typeof(PeriodReportCreationViewModel), "ValidateBeginDate", ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = "PeriodReportCreationViewModel_SelectedBeginDate_ErrorMessage")]
        public DateTime? SelectedBeginDate
        {
            get
            {
                return this.selectedBeginDate;
            }

            set
            {
                if (this.selectedBeginDate == value)
                {
                    return;
                }

                // Read before the date changes because CanEditEndMeterReading depends on the begin
                // date through BlockSelectable.
                bool canEditEndMeterReading = this.CanEditEndMeterReading;
                this.selectedBeginDate = value;
                // If the new begin date equals the end date, the begin range takes the end range.
                // Otherwise it is recomputed from the begin date.
                this.UpdateMeterReadingNo(ReadingNoSelectionStyle.ContinuousBegin);
                // Example: the end date is the 10th and the begin date moves from the 9th to the
                // 10th. BlockSelectable becomes true and end editing turns off, so the end range
                // is refreshed, and because the days match it copies the begin range.
                if (canEditEndMeterReading != this.CanEditEndMeterReading)
                {
                    this.UpdateMeterReadingNo(ReadingNoSelectionStyle.ContinuousEnd);
                }

                // Raised only after both ranges are up to date.
                this.OnPropertyChanged("SelectedBeginDate");
            }
        }

        /// <summary>
        /// 終了年月日の値を取得または設定します。
        /// </summary>
        public DateTime? SelectedEndDate
        {
            get
            {
                return this.selectedEndDate;
            }

            set
            {
                if (this.selectedEndDate == value)
                {
                    return;
                }

                // Read before the change so the code can detect that the two dates have stopped
                // being the same day.
                bool blockSelectable = this.BlockSelectable;
                this.selectedEndDate = value;
                // If the new end date equals the begin date, the end range copies the begin range.
                this.UpdateMeterReadingNo(ReadingNoSelectionStyle.ContinuousEnd);
                // The begin range was mirroring the end range; now that the days differ, it is
                // recomputed from the begin date alone.
                if (blockSelectable == true && this.BlockSelectable == false)
                {
                    this.UpdateMeterReadingNo(ReadingNoSelectionStyle.ContinuousBegin);
                }

                this.OnPropertyChanged("SelectedEndDate");
            }
        }

        /// <summary>
        /// 開始機械№の連続選択範囲の始点を取得します。
        /// </summary>
        public int BeginFirstReadingNo { get; private set; }

        /// <summary>
        /// 開始機械№の連続選択範囲の終点を取得します。
        /// </summary>
        public int BeginLastReadingNo { get; private set; }

        /// <summary>
        /// 開始機械№の連続選択範囲の文字列表現を取得します。
        /// </summary>
        public string BeginReadingRange
        {
            get
            {
                // A 0 at either end means there is no range. D2 pads each number, so 3 and 12 give
                // "03-12".
                return this.BeginFirstReadingNo != 0 && this.BeginLastReadingNo != 0 ? string.Format("{0:D2}-{1:D2}", this.BeginFirstReadingNo, this.BeginLastReadingNo) : string.Empty;
            }
        }

        /// <summary>
        /// 開始年月日の選択に使用するカレンダーを取得します。
        /// </summary>
        public DailyCalendarViewModel BeginDateCalendar { get; private set; }

        /// <summary>
        /// 終了機械№の連続選択範囲の始点を取得します。
        /// </summary>
        public int EndFirstReadingNo { get; private set; }

        /// <summary>
        /// 終了機械№の連続選択範囲の終点を取得します。
        /// </summary>
        public int EndLastReadingNo { get; private set; }

        /// <summary>
        /// 終了機械№の連続選択範囲の文字列表現を取得します。
        /// </summary>
        public string EndReadingRange
        {
            get
            {
                // Same rule as BeginReadingRange, applied to the end numbers.
                return this.EndFirstReadingNo != 0 && this.EndLastReadingNo != 0 ? string.Format("{0:D2}-{1:D2}", this.EndFirstReadingNo, this.EndLastReadingNo) : string.Empty;
            }
        }

        /// <summary>
        /// 終了年月日の選択に使用するカレンダーを取得します。
        /// </summary>
        public DailyCalendarViewModel EndDateCalendar { get; private set; }

        /// <summary>
        /// 登録が可能かどうかを示す値を取得します。
        /// </summary>
        public bool CanRegister
        {
            // HasError comes from the base class and includes the ValidateBeginDate result for
            // SelectedBeginDate.
            get { return !this.HasError; }
        }

        /// <summary>
        /// 開始機械№の編集が可能かどうかを示す値を取得します。
        /// </summary>
        public bool CanEditBeginMeterReading
        {
            // False when no begin date is set or when the date is not a meter-reading date.
            get { return this.IsMeterReadingDate(this.selectedBeginDate); }
        }

        /// <summary>
        /// 終了機械№の編集が可能かどうかを示す値を取得します。
        /// </summary>
        public bool CanEditEndMeterReading
        {
            // End numbers cannot be edited while both dates are the same day, because the end
            // range then mirrors the begin range.
            get { return this.BlockSelectable == false && this.IsMeterReadingDate(this.selectedEndDate); }
        }

        private bool BlockSelectable
        {
            // HasValue makes two null dates count as not the same day here, whereas the plain ==
            // comparisons elsewhere in this class treat two nulls as equal.
            get { return this.selectedBeginDate.HasValue && this.selectedBeginDate == this.selectedEndDate; }
        }

        /// <summary>
        /// 日期的显示格式
        /// </summary>
        public string DisplayFormat
        {
            get { return DomainContext.DefaultSetting.GetDateFormat(this.DateFormatType, false, false, false, false, false, 0); }
        }

        /// <summary>
        /// 日期格式
        /// </summary>
        public string DateFormat
        {
            get { return DomainContext.DefaultSetting.GetEditingDateFormat(this.DateFormatType); }
        }

        /// <summary>
        /// 取日期格式类型
        /// </summary>
        private DateFormatType DateFormatType
        {
            get
            {
                // Uses the system's own format type when a setting is present and the default
                // setting's type otherwise.
                return this.systemSetting != null ? (DateFormatType)this.systemSetting.DateFormatType : DomainContext.DefaultSetting.DateFormatType;
            }
        }
        #endregion

        #region Methods

        private void InitializeFields()
        {
            // Both calendars are bound to the same system as this view model.
            this.BeginDateCalendar = new DailyCalendarViewModel() { SelectedSystem = this.systemSetting };
            this.EndDateCalendar = new DailyCalendarViewModel() { SelectedSystem = this.systemSetting };
        }

        private bool IsMeterReadingDate(DateTime? targetDate)
        {
            if (targetDate == null)
            {
                return false;
            }

            DailySelectableSpecification specification = new DailySelectableSpecification();
            // The returned style can carry several flags; only the MeterReading flag decides the
            // result.
            SelectableStyle selectStyle = specification.GetSelectableStyle(this.systemSetting.DataDirectory, targetDate.Value);
            return selectStyle.HasFlag(SelectableStyle.MeterReading) == true;
        }

        /// <summary>
        /// 開始または終了の機械№を設定します。
        /// </summary>
        /// <param name="selectionStyle">機械№の選択方法</param>
        /// <param name="firstNo">番号の始点</param>
        /// <param name="lastNo">番号の末点</param>
        public void SetMeterReadingNo(ReadingNoSelectionStyle selectionStyle, int firstNo, int lastNo)
        {
            // Stores the values and raises a change for the range string on the chosen side.
            if (selectionStyle == ReadingNoSelectionStyle.ContinuousEnd)
            {
                this.EndFirstReadingNo = firstNo;
                this.EndLastReadingNo = lastNo;
                this.OnPropertyChanged("EndReadingRange");
                // The recursive call stores the same values on the begin side, and its own check
                // then finds the end side already equal, so it stops after one level.
                if (this.selectedBeginDate == this.selectedEndDate && (this.BeginFirstReadingNo != firstNo || this.BeginLastReadingNo != lastNo))
                {
                    // 開始と終了が同じ日の場合は開始と終了の値は連動する。
                    this.SetMeterReadingNo(ReadingNoSelectionStyle.ContinuousBegin, firstNo, lastNo);
                }
            }
            else
            {
                this.BeginFirstReadingNo = firstNo;
                this.BeginLastReadingNo = lastNo;
                this.OnPropertyChanged("BeginReadingRange");
                if (this.selectedEndDate == this.selectedBeginDate && (this.EndFirstReadingNo != firstNo || this.EndLastReadingNo != lastNo))
                {
                    // 開始と終了が同じ日の場合は開始と終了の値は連動する。
                    this.SetMeterReadingNo(ReadingNoSelectionStyle.ContinuousEnd, firstNo, lastNo);
                }
            }
        }

        private void UpdateMeterReadingNo(ReadingNoSelectionStyle selectionStyle)
        {
            // Stays 0 to 0, an empty range, when neither branch below applies, including when the
            // date is null.
            int first = 0;
            int last = 0;
            if (selectionStyle == ReadingNoSelectionStyle.ContinuousEnd)
            {
                // Two null dates also take this branch and copy the begin values.
                if (this.selectedEndDate == this.selectedBeginDate)
                {
                    // 開始と終了が同じ日の場合は開始と終了の値は連動する。
                    first = this.BeginFirstReadingNo;
                    last = this.BeginLastReadingNo;
                }
                else if (this.IsMeterReadingDate(this.selectedEndDate) == true)
                {
                    // 機械№列が表示される場合は、選択を解除した日を基に選択肢を更新する。
                    MeterReadingSpecification specification = new MeterReadingSpecification(FileStage.FinalClean);
                    // Example: targets numbered 2, 5 and 3 give a first number of 2 and a last
                    // number of 5.
                    var targets = specification.GetTargets(this.systemSetting.DataDirectory, this.selectedEndDate.Value, true).ToArray();
                    first = targets.Min(t => t.No);
                    last = targets.Max(t => t.No);
                }
            }
            else
            {
                if (this.selectedBeginDate == this.selectedEndDate)
                {
                    // 開始と終了が同じ日の場合は開始と終了の値は連動する。
                    first = this.EndFirstReadingNo;
                    last = this.EndLastReadingNo;
                }
                else if (this.IsMeterReadingDate(this.selectedBeginDate) == true)
                {
                    // 機械№列が表示される場合は、選択を解除した日を基に選択肢を更新する。
                    MeterReadingSpecification specification = new MeterReadingSpecification(FileStage.FinalClean);
                    var targets = specification.GetTargets(this.systemSetting.DataDirectory, this.selectedBeginDate.Value, true).ToArray();
                    first = targets.Min(t => t.No);
                    last = targets.Max(t => t.No);
                }
            }

            // Always stores through SetMeterReadingNo, so the change notification and the same-day
            // linking follow.
            this.SetMeterReadingNo(selectionStyle, first, last);
        }

        /// <summary>
        /// 開始と終了の年月日を検証します。
        /// </summary>
        public static ValidationResult ValidateBeginDate(DateTime? selectedBeginDate, ValidationContext context)
        {
            // The validated value is the begin date; the end date is read from the instance being
            // validated.
            PeriodReportCreationViewModel that = (PeriodReportCreationViewModel)context.ObjectInstance;
            // A missing date on either side gives the ErrorMessage resource.
            if (selectedBeginDate == null || that.selectedEndDate == null)
            {
                return new ValidationResult(Properties.Resources.PeriodReportCreationViewModel_SelectedBeginDate_ErrorMessage);
            }

            // An end date before the begin date gives the Reversal resource; the same day passes.
            if (that.selectedEndDate < selectedBeginDate)
            {
                return new ValidationResult(Properties.Resources.PeriodReportCreationViewModel_SelectedBeginDate_Reversal);
            }

            return ValidationResult.Success;
        }

        #endregion
    }
}
