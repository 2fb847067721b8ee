/*
 * Edits a single system setting and its unit prices. The constructor subscribes to property
 * changes on the setting and on each unit price, and each change is reported as a CanRegister
 * change so the view can re-evaluate it. CanRegister requires no errors, a change to the setting
 * or to any price, and either offline retrieval or a schedule. Items wraps the single setting in a
 * list.
 */
namespace Midarel.RCS.ViewModels
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// システム登録画面で表示する項目を保持します。
    /// </summary>
    public class SystemRegisterViewModel : ViewModelBase
    {
        #region Fields

        private SystemSettingViewModel setting;
        private ChargingUnitPriceViewModel selectedUnitPrice;
        private BindingList<SystemSettingViewModel> items;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="SystemRegisterViewModel"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="setting">システム設定を一覧</param>
        public SystemRegisterViewModel(SystemSettingViewModel setting)
        {
            this.setting = setting;
            // Removing before adding keeps this instance subscribed at most once.
            this.setting.PropertyChanged -= this.SettingViewModel_PropertyChanged;
            this.setting.PropertyChanged += this.SettingViewModel_PropertyChanged;
            // Only the unit prices present at construction are subscribed here.
            foreach (var unitPrice in this.setting.UnitPrices)
            {
                unitPrice.PropertyChanged -= this.SettingViewModel_PropertyChanged;
                unitPrice.PropertyChanged += this.SettingViewModel_PropertyChanged;
            }
            // Null when the setting has no unit prices.
            this.selectedUnitPrice = this.setting.UnitPrices.FirstOrDefault();
        }

        #endregion

        #region Properties

        /// <summary>
        /// システム設定の項目を一覧表示で取得します。
        /// ※システム登録画面は、単項目だがシステム選択画面の一覧で流用したいので一覧になっている。
        /// </summary>
        public IEnumerable<SystemSettingViewModel> Items
        {
            get
            {
                // Created on the first read and returned from the cache afterwards; it always
                // holds just this one setting.
                return this.items = this.items ?? new BindingList<SystemSettingViewModel>(new List<SystemSettingViewModel> { this.setting });
            }
        }

        /// <summary>
        /// 按件单价列表
        /// </summary>
        public IEnumerable<ChargingUnitPriceViewModel> UnitPrices
        {
            get
            {
                return this.setting.UnitPrices;
            }
        }

        /// <summary>
        /// 按件选中的单价
        /// </summary>
        public ChargingUnitPriceViewModel SelectedUnitPrice
        {
            get
            {
                return this.selectedUnitPrice;
            }

            set
            {
                if (this.selectedUnitPrice != value)
                {
                    this.selectedUnitPrice = value;
                    this.OnPropertyChanged("SelectedUnitPrice");
                }
            }
        }

        /// <summary>
        /// 登録が可能かどうかを示す値を取得します。
        /// </summary>
        public bool CanRegister
        {
            // Example: an online setting with no schedule gives false even when it has changes. An
            // offline setting with changes and no errors gives true.
            get { return this.setting.HasError == false && this.Dirty && (this.setting.GetMethod == ReportGetMethod.Offline || this.setting.HasSchedule); }
        }

        /// <summary>
        /// 接続が可能かどうかを示す値を取得します。
        /// </summary>
        public bool CanConnect
        {
            get { return this.setting.GetMethod == ReportGetMethod.Online; }
        }

        /// <summary>
        /// データの変更が行われたかを示す値を取得します。
        /// </summary>
        public bool Dirty
        {
            // True when the setting or any of its unit prices reports a change.
            get { return this.setting.Dirty || this.setting.UnitPrices.Any(p => p.Dirty); }
        }

        #endregion

        /// <summary>
        /// Passes the call straight to the setting.
        /// </summary>
        public void ClearConnectedAddress()
        {
            this.setting.ClearConnectedAddress();
        }

        /// <summary>
        /// システム設定変化時前触发。
        /// </summary>
        /// <param name="sender">参照</param>
        /// <param name="e">事件参数</param>
        private void SettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change on the setting or on a subscribed price raises a CanRegister
            // change, whatever property changed.
            this.OnPropertyChanged("CanRegister");
        }
    }
}
