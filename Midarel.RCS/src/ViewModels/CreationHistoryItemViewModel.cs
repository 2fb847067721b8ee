/*
 * Wraps one PeriodLog as a selectable history row. The constructor copies the creation time, the
 * period dates and both meter reading ranges. The display properties format these values with a
 * date format chosen from the system's DateFormatType. Selected notifications let
 * CreationHistoryViewModel keep its selection list in step.
 */
using System;

namespace Midarel.RCS.ViewModels
{
    using System;

    using Midarel.RCS.Models.Documents;
    using Midarel.RCS.Models.Histories;
    using Midarel.RCS.Preferences;
    using Midarel.RCS.Properties;

    /// <summary>
    /// 履歴を一意に表現する項目を提供します。
    /// </summary>
    public class CreationHistoryItemViewModel : ViewModelBase
    {
        #region Private Fields

        private bool selected;
        /// <summary>
        /// Read only for its DateFormatType when a display string is built, so a format change
        /// shows on the next read.
        /// </summary>
        private readonly SystemSettingViewModel systemSetting;
        /// <summary>
        /// Both reading ranges feed the display strings and the reading number properties.
        /// </summary>
        private MeterReadingRange beginReadingRange;
        private MeterReadingRange endReadingRange;

        #endregion

        #region Constructor & Dispose

        /// <summary>
        /// <see cref="CreationHistoryItemViewModel"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="log">請求書作成期間ログ。</param>
        /// <param name="systemSetting">システム設定。</param>
        public CreationHistoryItemViewModel(PeriodLog log, SystemSettingViewModel systemSetting)
        {
            // The three dates are DateTime values, so copies of them are stored here.
            this.Created = log.Created;
            this.BeginDate = log.BeginDate;
            this.EndDate = log.EndDate;

            this.systemSetting = systemSetting;

            this.beginReadingRange = log.BeginReadingRange;
            this.endReadingRange = log.EndReadingRange;
        }

        #endregion

        #region Public Properties
        
        /// <summary>
        /// 選択状態を表す値を取得または設定します。
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.selected;
            }

            set
            {
                // Notifies only on a real change. CreationHistoryViewModel adds or removes the row
                // on each notification, so a repeated set must not fire.
                if (this.selected != value)
                {
                    this.selected = value;
                    this.OnPropertyChanged("Selected");
                }
            }
        }

        /// <summary>
        /// 作成日時の表示文字列を取得します。
        /// </summary>
        public string CreatedDisplay
        {
            // The format is used as a composite format string with Created as item 0 and
            // Resources.Culture as the culture, so it must contain a {0} item.
            get { return string.Format(Resources.Culture, this.GetCreatedFormat(), this.Created) ; }
        }

        /// <summary>
        /// 集計期間(開始)の表示文字列を取得します。
        /// </summary>
        public string BeginDisplay
        {
            // The formatted date is followed by the text from ToAdditionalRangeString(false) for
            // the beginning range; EndDisplay does the same for the end range.
            get { return string.Format(Resources.Culture, this.GetPeriodFormat(), this.BeginDate) + this.beginReadingRange.ToAdditionalRangeString(false); }
        }

        /// <summary>
        /// 集計期間(終了)の表示文字列を取得します。
        /// </summary>
        public string EndDisplay
        {
            get { return string.Format(Resources.Culture, this.GetPeriodFormat(), this.EndDate) + this.endReadingRange.ToAdditionalRangeString(false); }
        }
        
        /// <summary>
        /// 作成日時を取得します。
        /// </summary>
        public DateTime Created { get; private set; }

        /// <summary>
        /// 集計期間(開始)を取得します。
        /// </summary>
        public DateTime BeginDate { get; private set; }

        /// <summary>
        /// 集計期間(終了)を取得します。
        /// </summary>
        public DateTime EndDate { get; private set; }

        /// <summary>
        /// 集計開始時点リーディング番号(初)を取得します。
        /// </summary>
        public int BeginFirstReadingNo
        {
            get { return this.beginReadingRange.FirstNo; }
        }

        /// <summary>
        /// 集計開始時点リーディング番号(最後)を取得します。
        /// </summary>
        public int BeginLastReadingNo
        {
            get { return this.beginReadingRange.LastNo; }
        }

        /// <summary>
        /// 集計終了時点リーディング番号(初)を取得します。
        /// </summary>
        public int EndFirstReadingNo
        {
            get { return this.endReadingRange.FirstNo; }
        }

        /// <summary>
        /// 集計終了時点リーディング番号(最後)を取得します。
        /// </summary>
        public int EndLastReadingNo
        {
            get { return this.endReadingRange.LastNo; }
        }

        #endregion

        #region Private Methods

        private string GetCreatedFormat()
        {
            // Differs from GetPeriodFormat only in the third argument, which is true here and
            // false there.
            return DomainContext.DefaultSetting.GetDateFormat(this.GetDateFormatType(), false, true, false, false, true, 0);
        }

        private string GetPeriodFormat()
        {
            return DomainContext.DefaultSetting.GetDateFormat(this.GetDateFormatType(), false, false, false, false, true, 0);
        }

        private DateFormatType GetDateFormatType()
        {
            // The system setting stores the format type as a value that is cast here to
            // DateFormatType.
            return (DateFormatType)this.systemSetting.DateFormatType;
        }

        #endregion
    }
}
