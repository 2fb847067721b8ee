/*
 * Edits one ChargeAmountSettings entry through a copy of its Time and UnitPrice. The constructor
 * loads both fields, the setters change only the copy, Dirty compares the copy with the settings,
 * and Register writes the copy back.
 */
using System;

namespace Midarel.RCS.ViewModels
{
    using RCS.Preferences;

    /// <summary>
    /// 課金単価設定値を保持するビュー モデルを表現します。
    /// </summary>
    public class ChargingUnitPriceViewModel : ViewModelBase
    {
        #region Private Fields

        /// <summary>
        /// The settings object is read at construction and by Dirty, and only Register changes it.
        /// </summary>
        private ChargeAmountSettings baseSetting;

        private int time;

        private float unitPrice;

        #endregion

        #region Constructor & Dispose

        /// <summary>
        /// 課金単価設定ビュー モデルのインスタンスを初期化します。
        /// </summary>
        /// <param name="baseSetting">編集対象の設定モデル。</param>
        public ChargingUnitPriceViewModel(ChargeAmountSettings baseSetting)
        {
            this.baseSetting = baseSetting;
            this.InitializeFields();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// タイムゾーンの名称を取得します。
        /// </summary>
        public string TimeZoneName
        {
            get
            {
                // A Time of 0 maps to DefaultSetting.InTimeName; any other value maps to
                // OutTimeName.
                return this.time == 0
                    ? DomainContext.DefaultSetting.InTimeName
                    : DomainContext.DefaultSetting.OutTimeName;
            }
        }

        /// <summary>
        /// 時刻を取得または設定します。
        /// </summary>
        public int Time
        {
            get { return this.time; }
            set
            {
                if (this.time != value)
                {
                    this.time = value;
                    this.OnPropertyChanged("Time");
                }
            }
        }

        /// <summary>
        /// 課金単価を取得または設定します。
        /// </summary>
        public float UnitPrice
        {
            get { return this.unitPrice; }
            set
            {
                if (this.unitPrice != value)
                {
                    this.unitPrice = value;
                    this.OnPropertyChanged("UnitPrice");
                }
            }
        }

        /// <summary>
        /// ビュー モデルが属するモデルが変更されたかどうかを表す値を取得します。
        /// </summary>
        public bool Dirty
        {
            // Recomputed on every read against the current settings, so it turns false right after
            // Register. The float comparison is exact.
            get { return this.time != (int)this.baseSetting.Time || this.unitPrice != this.baseSetting.UnitPrice; }
        }

        #endregion

        #region Private Methods

        private void InitializeFields()
        {
            // Time is kept as the integer value of the TimeZone enum and cast back in Register.
            this.time = (int)this.baseSetting.Time;
            this.unitPrice = this.baseSetting.UnitPrice;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 変更内容を設定モデルに登録します。
        /// </summary>
        public void Register()
        {
            // The int is cast without a range check, so Time must hold a value defined for
            // TimeZone.
            this.baseSetting.Time = (TimeZone)this.time;
            this.baseSetting.UnitPrice = this.unitPrice;
        }

        #endregion
    }
}
