/*
 * Holds an editable copy of one system registration, taken from a SystemSetting instance called
 * the base setting. InitializeFields copies the base setting into private fields, the properties
 * expose those fields with change notification, and data annotation attributes route validation to
 * the static Validate methods at the end. Several setters change other values: the model sets the
 * address and pulse constant, a new system's name sets both directories, the data directory
 * reloads group definitions, and the result type resets the group keys. A registration counts as
 * new until it is in DomainContext.Parameter.SystemSettings. Register adds it if new, clears the
 * schedule when it is offline or has no schedule read for its address, writes the fields back,
 * creates the directories and saves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Net;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


using Midarel;
using Midarel.Entity;
using Midarel.RCS;
using Midarel.RCS.Models;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;
using Midarel.RCS.Extensions;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// システム登録で入力された設定を扱う機能を提供します。
    /// </summary>
    public class SystemSettingViewModel : ViewModelBase
    {
        #region -- Properties --

        /// <summary>
        /// Registration being edited. Field values stay separate from it until RegisterProperties
        /// writes them back, and Dirty compares against it. The copy constructor shares the same
        /// instance.
        /// </summary>
        Midarel.RCS.Preferences.SystemSetting baseSetting;

        private string systemName;
        /// <summary>
        /// Category as an int. Dirty casts it to Midarel.SystemTypes to compare it with the
        /// category of the base setting.
        /// </summary>
        private int systemCategory;
        /// <summary>
        /// Model key. RegisterProperties writes its No, SystemType, ServerType and ConnectionType
        /// back to the base setting, and LoadGroupDefinition passes it along with the data
        /// directory.
        /// </summary>
        private ModelKey systemModel;
        /// <summary>
        /// Kept with all spaces removed. Only the IpAddress getter adds padding, so GetMethod,
        /// Dirty and HasSchedule all work on the unpadded text.
        /// </summary>
        private string ipAddress;

        /// <summary>
        /// DateTime.MinValue here means no schedule, both for HasSchedule and after ClearSchedule.
        /// Only the "HH:mm" part is written back.
        /// </summary>
        private DateTime scheduleTime;
        /// <summary>
        /// Zero means no schedule day. HasSchedule relies on it, and ClearSchedule sets it.
        /// </summary>
        private int scheduleDay;
        private bool autoDownload;
        /// <summary>
        /// Falls back to DateTime.MinValue when the stored text does not parse. It is validated
        /// against scheduleTime only while autoDownload is true.
        /// </summary>
        private DateTime downloadStartTime;

        /// <summary>
        /// Changing this through the DataDirectory property reloads the group definitions. Writing
        /// the field directly, as InitializeFields does, does not reload them.
        /// </summary>
        private string dataDirectory;
        private string reportDirectory;

        private bool listOperationTime;
        private bool listElectricEnergy;
        private bool listChargeAmount;
        private bool listIncludingTax;
        private bool listInTimeView;
        private bool listOutTimeView;

        private bool summary1OperationTime;
        private bool summary1ElectricEnergy;
        private bool summary1ChargeAmount;
        private bool summary1IncludingTax;
        private bool summary1InTimeView;
        private bool summary1OutTimeView;
        /// <summary>
        /// Held as ints cast from and back to ClassificationType. UpdateGroupKey2 moves key 2 down
        /// when it would equal key 1.
        /// </summary>
        private int summary1GroupKey1;
        private int summary1GroupKey2;

        private bool summary2OperationTime;
        private bool summary2ElectricEnergy;
        private bool summary2ChargeAmount;
        private bool summary2IncludingTax;
        private bool summary2InTimeView;
        private bool summary2OutTimeView;
        private int summary2GroupKey1;
        private int summary2GroupKey2;

        private string primaryCurrency;
        private int auxiliaryCurrencyUnit;
        private float taxRate;

        /// <summary>
        /// Held as ints cast from and back to the Preferences enums. The DivideResult setter
        /// compares against the PowerMeter member.
        /// </summary>
        private int divideResult;
        private int divideMethod;
        private int powerMeter;
        private float pulseConstant;

        /// <summary>
        /// DayOfWeek held as an int, so with .NET's numbering 0 is Sunday.
        /// </summary>
        private int topWeekday;
        private int topMonth;
        private int dateFormatType;

        private int timeFormatType;
        private int timeCalculationMethod;

        /// <summary>
        /// Built once and then cleared and refilled, so the UnitPrices collection instance stays
        /// the same across Update calls.
        /// </summary>
        private ObservableCollection<ChargingUnitPriceViewModel> unitPrices;
        private GroupNameViewModel group;

        /// <summary>
        /// Address that the current schedule belongs to. It is set to the loaded address in
        /// InitializeFields, to the current address in SetSchedule, and to "" by
        /// ClearConnectedAddress. HasSchedule requires it to equal ipAddress.
        /// </summary>
        private string connectedIpAddress;

        /// <summary>
        /// Cache for the building-management data. GetDefaultIPAddress reads it once on first use
        /// and keeps it for the life of this instance.
        /// </summary>
        private BmsCollection bmsCollection = null;

        /// <summary>
        /// システム名を取得または設定します。
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = "SystemSettingViewModel_SystemName_ErrorMessage")]
        [CustomValidation(typeof(SystemSettingViewModel), "ValidateSystemName")]
        public string SystemName
        {
            get
            {
                return this.systemName;
            }
            set
            {
                // Compares the untrimmed input with the trimmed stored value. Input that differs
                // only by surrounding whitespace therefore still reassigns the same trimmed name
                // and raises the notification.
                if (this.systemName != value)
                {
                    // Null is stored as null, and any other value is trimmed. For example, "
                    // Plant A " becomes "Plant A".
                    this.systemName = value == null ? value : value.Trim();
                    this.OnPropertyChanged( "SystemName" );

                    // Runs only for new registrations, so renaming an existing system never moves
                    // its directories. An empty name makes GetSystemUsingDirectory return "",
                    // which sets both directories to empty. The check comes after the
                    // notification, so validation sees the new name.
                    if (this.IsNew &&
                        (this.systemName == "" || string.IsNullOrWhiteSpace(this["SystemName"])))
                    {
                        // 新規で、未入力の時、または入力検証の結果、問題がなければ、データ保存先・レポート保存先に反映する
                        this.UpdateDirectoryPath();
                    }
                }
            }
        }

        /// <summary>
        /// システム区分を取得または設定します。
        /// </summary>
        [CustomValidation(typeof(SystemSettingViewModel), "ValidateSystemCategory", ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = "SystemSettingViewModel_SystemCategory_ErrorMessage")]
        public int SystemCategory
        {
            get
            {
                return this.systemCategory;
            }
            set
            {
                // Setting the category does not change systemModel. The two are validated
                // separately, by ValidateSystemCategory and ValidateSystemModel.
                if (this.systemCategory != value)
                {
                    this.systemCategory = value;
                    this.OnPropertyChanged( "SystemCategory" );
                }
            }
        }

        /// <summary>
        /// システム型式を取得または設定します。
        /// </summary>
        [CustomValidation(typeof(SystemSettingViewModel), "ValidateSystemModel", ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = "SystemSettingViewModel_SystemModel_ErrorMessage")]
        public ModelKey SystemModel
        {
            get
            {
                return this.systemModel;
            }
            set
            {
                // The early return avoids recomputing the default address, or clearing it, when
                // the same key is set again.
                if (this.systemModel == value)
                {
                    return;
                }

                this.systemModel = value;
                // For a new registration the address follows the model, taken from the
                // building-management data. It goes through the IpAddress setter, so spaces are
                // removed and the change is announced. If no entry matches, the fallback given to
                // Maybe is "", which makes GetMethod report Offline.
                if (this.IsNew)
                {
                    // 型式の既定IPアドレスを反映
                    this.IpAddress = this.GetDefaultIPAddress(
                        this.systemModel.SystemType,
                        this.systemModel.ServerType);
                }
                else if (systemModel.SystemType.FtpAvailable() == false)
                {
                    // For an existing registration whose system type is not FTP-capable, the field
                    // is cleared directly. GetMethod then reports Offline, but no IpAddress change
                    // notification is raised.
                    ipAddress = "";
                }

                // パルス単位用の定数化が有効な機種では、パルス定数を1に設定しておく。
                if (systemModel.SystemType.UsePulseByUnit())
                {
                    // Goes through the property, so the PulseConstant notification is raised
                    // before the SystemModel one. Any value the user entered is overwritten for
                    // these types.
                    this.PulseConstant = 1.0f;
                }

                // Raised last, after the dependent address and pulse changes, so listeners see the
                // final state.
                this.OnPropertyChanged("SystemModel");
            }
        }

        /// <summary>
        /// データの取得方法を取得します。
        /// </summary>
        public ReportGetMethod GetMethod
        {
            get
            {
                IPAddress ip = null;
                // A null, empty or unparsable address counts as offline. Offline makes Register
                // clear the schedule.
                if (IPAddress.TryParse(this.ipAddress, out ip) == false)
                {
                    return ReportGetMethod.Offline;
                }

                // Tests the stored field, which has no padding, rather than the padded getter
                // text. Any text that IPAddress.TryParse accepts counts as online.
                return ReportGetMethod.Online;
            }
        }

        /// <summary>
        /// IPアドレスを取得または設定します。
        /// </summary>
        [CustomValidation(typeof(SystemSettingViewModel), "ValidateIpAddress")]
        public string IpAddress
        {
            get
            {
                // Looks for four runs of one to three word characters. The pattern is not
                // anchored, so it only has to occur somewhere in the value. Null skips the padding
                // and returns null.
                if ((ipAddress != null) && (Regex.IsMatch(ipAddress, @"\w{1,3}\.\w{1,3}.\w{1,3}.\w{1,3}")))
                {
                    // IPアドレスの各区切りを3桁に揃える
                    var splitted = ipAddress.Split('.');
                    return string.Join(".", splitted.Select((s) => s.PadLeft(3, ' ')).ToArray());
                }
                else
                {
                    return ipAddress;
                }
            }
            set
            {
                // Compares the raw input with the stripped field. Writing back the padded getter
                // text therefore stores the same stripped value again and raises a notification.
                if (this.ipAddress != value)
                {
                    this.ipAddress = value != null ? value.Replace(" ", "") : value;
                    this.OnPropertyChanged("IpAddress");
                }
            }
        }

        /// <summary>
        /// 設定値により指定するデータの取得時間を取得または設定します。
        /// </summary>
        public DateTime ScheduleTime
        {
            get
            {
                return this.scheduleTime;
            }
            set
            {
                if (this.scheduleTime != value)
                {
                    this.scheduleTime = value;
                    this.OnPropertyChanged( "ScheduleTime" );
                }
            }
        }


        /// <summary>
        /// 設定値により指定するデータの取得日を取得または設定します。
        /// </summary>
        public int ScheduleDay
        {
            get
            {
                return this.scheduleDay;
            }
            set
            {
                if (this.scheduleDay != value)
                {
                    this.scheduleDay = value;
                    this.OnPropertyChanged("ScheduleDay");
                }
            }
        }

        /// <summary>
        /// 自動でデータを取得するかどうか示す値を取得または設定します。
        /// </summary>
        public bool AutoDownload
        {
            get
            {
                return this.autoDownload;
            }
            set
            {
                if (this.autoDownload != value)
                {
                    this.autoDownload = value;
                    this.OnPropertyChanged("AutoDownload");
                }
            }
        }

        /// <summary>
        /// 自動データ取得の開始時刻を取得または設定します。
        /// </summary>
        [CustomValidation(typeof(SystemSettingViewModel), "ValidateDownloadStartTime", ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = "SystemSettingViewModel_DownloadStartTime_ErrorMessage")]
        public DateTime DownloadStartTime
        {
            get
            {
                return this.downloadStartTime;
            }
            set
            {
                if (this.downloadStartTime != value)
                {
                    this.downloadStartTime = value;
                    this.OnPropertyChanged("DownloadStartTime");
                }
            }
        }

        /// <summary>
        /// データ保存先を取得または設定します。
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = "SystemSettingViewModel_DataDirectory_ErrorMessage")]
        public string DataDirectory
        {
            get
            {
                return this.dataDirectory;
            }
            set
            {
                if (this.dataDirectory != value)
                {
                    this.dataDirectory = value;
                    this.LoadGroupDefinition();
                    this.OnPropertyChanged("DataDirectory");
                }
            }
        }

        /// <summary>
        /// レポート保存先を取得または設定します。
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = "SystemSettingViewModel_ReportDirectory_ErrorMessage")]
        public string ReportDirectory
        {
            get
            {
                return this.reportDirectory;
            }
            set
            {
                if (this.reportDirectory != value)
                {
                    this.reportDirectory = value;
                    this.OnPropertyChanged("ReportDirectory");
                }
            }
        }

        /// <summary>
        /// ビューモデルの値が登録情報から変更されているかどうかを取得します。
        /// </summary>
        public bool Dirty
        {
            get
            {
                // 関連するクラスで作りが違うので、実行時に値を取得
                var baseCategory = this.baseSetting.SystemType.Category();
                // The base values are read into locals so the new-registration branch below can
                // replace them with the same defaults InitializeFields used.
                int baseSystemModelNo = this.baseSetting.ServerNo;
                var baseServerType = this.baseSetting.ServerType;
                var baseConnectionType = this.baseSetting.ConnectionType;
                var baseAddress = this.baseSetting.Address;
                var baseUnitDownloadTime = this.baseSetting.DownloadStartTime;
                // Currency and calendar values are also held in locals, because a new registration
                // takes them from DomainContext.DefaultSetting and not from the base setting.
                var primaryCurrency = this.baseSetting.Currncy.PrimaryCurrency;
                var auxiliaryCurrencyUnit = this.baseSetting.Currncy.AuxiliaryCurrencyUnit;
                var topWeekday = this.baseSetting.Calendar.TopWeekday;
                var topMonth = this.baseSetting.Calendar.TopMonth;
                var dateFormatType = this.baseSetting.Calendar.DateFormat;
                if (this.IsNew)
                {
                    // 初期値は、初期のコントローラーから取る
                    var controllerModel = this.GetDefaultController().Models.First();
                    baseCategory = controllerModel.SystemType.Category();
                    baseSystemModelNo = controllerModel.No;
                    baseServerType = controllerModel.ServerType;
                    var baseUseConnectionSSL = controllerModel.UseConnectionSSL; // 参照されてないがおいとく
                    baseAddress = this.GetDefaultIPAddress(
                        controllerModel.SystemType,
                        controllerModel.ServerType);
                    // new DateTime() is DateTime.MinValue, so the baseline start time is "00:00".
                    // That matches the MinValue fallback in InitializeFields.
                    baseUnitDownloadTime = new DateTime().ToString("HH\\:mm");
                    primaryCurrency = DomainContext.DefaultSetting.Currency;
                    auxiliaryCurrencyUnit = DomainContext.DefaultSetting.AuxiliaryCurrencyUnit;

                    topWeekday = DomainContext.DefaultSetting.TopWeekday;
                    topMonth = DomainContext.DefaultSetting.TopMonth;
                    dateFormatType = DomainContext.DefaultSetting.DateFormatType;
                }

                // Only the values listed here count. scheduleTime, scheduleDay, the unit prices
                // and the group names are not compared. Times are compared as "HH:mm" text, so
                // differences in date or seconds do not make the view model dirty.
                return 
                    this.baseSetting.Name != this.systemName ||
                    baseCategory != (Midarel.SystemTypes)this.systemCategory ||
                    baseSystemModelNo != this.systemModel.No ||
                    baseServerType != this.systemModel.ServerType ||
                    baseAddress != this.ipAddress ||
                    this.baseSetting.AutoDownload != this.autoDownload ||
                    baseUnitDownloadTime != this.downloadStartTime.ToString("HH\\:mm") ||
                    this.baseSetting.DataDirectory != this.dataDirectory ||
                    this.baseSetting.ReportDirectory != this.reportDirectory ||
                    this.baseSetting.ListReport.OperationTime != this.listOperationTime ||
                    this.baseSetting.ListReport.ElectricEnergy != this.listElectricEnergy ||
                    this.baseSetting.ListReport.ChargeAmount != this.listChargeAmount ||
                    this.baseSetting.ListReport.IncludingTax != this.listIncludingTax ||
                    this.baseSetting.ListReport.InTimeView != this.listInTimeView ||
                    this.baseSetting.ListReport.OutTimeView != this.listOutTimeView ||
                    this.baseSetting.Summary1Report.OperationTime != this.summary1OperationTime ||
                    this.baseSetting.Summary1Report.ElectricEnergy != this.summary1ElectricEnergy ||
                    this.baseSetting.Summary1Report.ChargeAmount != this.summary1ChargeAmount ||
                    this.baseSetting.Summary1Report.IncludingTax != this.summary1IncludingTax ||
                    this.baseSetting.Summary1Report.InTimeView != this.summary1InTimeView ||
                    this.baseSetting.Summary1Report.OutTimeView != this.summary1OutTimeView ||
                    this.baseSetting.Summary1Classification.GroupKey1 != (ClassificationType)this.summary1GroupKey1 ||
                    this.baseSetting.Summary1Classification.GroupKey2 != (ClassificationType)this.summary1GroupKey2 ||
                    this.baseSetting.Summary2Report.OperationTime != this.summary2OperationTime ||
                    this.baseSetting.Summary2Report.ElectricEnergy != this.summary2ElectricEnergy ||
                    this.baseSetting.Summary2Report.ChargeAmount != this.summary2ChargeAmount ||
                    this.baseSetting.Summary2Report.IncludingTax != this.summary2IncludingTax ||
                    this.baseSetting.Summary2Report.InTimeView != this.summary2InTimeView ||
                    this.baseSetting.Summary2Report.OutTimeView != this.summary2OutTimeView ||
                    this.baseSetting.Summary2Classification.GroupKey1 != (ClassificationType)this.summary2GroupKey1 ||
                    this.baseSetting.Summary2Classification.GroupKey2 != (ClassificationType)this.summary2GroupKey2 ||

                    primaryCurrency != this.primaryCurrency ||
                    auxiliaryCurrencyUnit != this.auxiliaryCurrencyUnit ||
                    this.baseSetting.Currncy.TaxRate != this.taxRate ||
                    this.baseSetting.Divide.Result != (DivideResult)this.divideResult ||
                    this.baseSetting.Divide.Method != (DivideMethod)this.divideMethod ||
                    this.baseSetting.Divide.PowerMeter != (PowerMeterCalculation)this.powerMeter ||
                    this.baseSetting.Divide.PulseConstant != this.pulseConstant ||

                    topWeekday != (DayOfWeek)this.topWeekday ||
                    topMonth != this.topMonth ||
                    dateFormatType != (DateFormatType)this.dateFormatType ||

                    this.baseSetting.OperationTime.Format != (TimeFormatType)this.timeFormatType ||
                    this.baseSetting.OperationTime.CalculationMethod != (TimeCalculationMethod)this.timeCalculationMethod;
            }
        }

        /// <summary>
        /// 自動データ取得の設定が保存されているかを取得します。
        /// </summary>
        public bool HasSchedule
        {
            get
            {
                // All three conditions must hold. For example, load address A with schedule 08:00
                // on day 1, which gives true. Change the address to B and it becomes false.
                // SetSchedule then records B and it is true again. A stored "00:00" parses to
                // today at midnight rather than MinValue, so after a cleared schedule is reloaded,
                // only the zero day keeps this false.
                return
                    connectedIpAddress == ipAddress &&
                    scheduleTime != DateTime.MinValue &&
                    scheduleDay != 0;
            }
        }

        /// <summary>
        /// 稼働時間を一覧に表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ListOperationTime
        {
            get
            {
                return this.listOperationTime;
            }
            set
            {
                // The four List report flags are also read by IsOnlyOperationTime. These setters
                // raise only their own property name.
                if (this.listOperationTime != value)
                {
                    this.listOperationTime = value;
                    this.OnPropertyChanged("ListOperationTime");
                }
            }
        }

        /// <summary>
        /// 電力量を一覧に表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ListElectricEnergy
        {
            get
            {
                return this.listElectricEnergy;
            }
            set
            {
                if (this.listElectricEnergy != value)
                {
                    this.listElectricEnergy = value;
                    this.OnPropertyChanged("ListElectricEnergy");
                }
            }
        }

        /// <summary>
        /// 電力量料金を一覧に表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ListChargeAmount
        {
            get
            {
                return this.listChargeAmount;
            }
            set
            {
                if (this.listChargeAmount != value)
                {
                    this.listChargeAmount = value;
                    this.OnPropertyChanged("ListChargeAmount");
                }
            }
        }

        /// <summary>
        /// 消費税を一覧に表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ListIncludingTax
        {
            get
            {
                return this.listIncludingTax;
            }
            set
            {
                if (this.listIncludingTax != value)
                {
                    this.listIncludingTax = value;
                    this.OnPropertyChanged("ListIncludingTax");
                }
            }
        }

        /// <summary>
        /// 入荷計測値を一覧に表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ListInTimeView
        {
            get { return this.listInTimeView; }
            set
            {
                if (this.listInTimeView != value)
                {
                    this.listInTimeView = value;
                    this.OnPropertyChanged("ListInTimeView");
                }
            }
        }

        /// <summary>
        /// 出荷計測値を一覧に表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ListOutTimeView
        {
            get { return this.listOutTimeView; }
            set
            {
                if (this.listOutTimeView != value)
                {
                    this.listOutTimeView = value;
                    this.OnPropertyChanged("ListOutTimeView");
                }
            }
        }

        /// <summary>
        /// サマリー1で稼働時間を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary1OperationTime
        {
            get { return this.summary1OperationTime; }
            set
            {
                if (this.summary1OperationTime != value)
                {
                    this.summary1OperationTime = value;
                    this.OnPropertyChanged("Summary1OperationTime");
                }
            }
        }

        /// <summary>
        /// サマリー1で電力量を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary1ElectricEnergy
        {
            get { return this.summary1ElectricEnergy; }
            set
            {
                if (this.summary1ElectricEnergy != value)
                {
                    this.summary1ElectricEnergy = value;
                    this.OnPropertyChanged("Summary1ElectricEnergy");
                }
            }
        }

        /// <summary>
        /// サマリー1で電力量料金を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary1ChargeAmount
        {
            get { return this.summary1ChargeAmount; }
            set
            {
                if (this.summary1ChargeAmount != value)
                {
                    this.summary1ChargeAmount = value;
                    this.OnPropertyChanged("Summary1ChargeAmount");
                }
            }
        }

        /// <summary>
        /// サマリー1で消費税を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary1IncludingTax
        {
            get { return this.summary1IncludingTax; }
            set
            {
                if (this.summary1IncludingTax != value)
                {
                    this.summary1IncludingTax = value;
                    this.OnPropertyChanged("Summary1IncludingTax");
                }
            }
        }

        /// <summary>
        /// サマリー1で入荷計測値を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary1InTimeView
        {
            get { return this.summary1InTimeView; }
            set
            {
                if (this.summary1InTimeView != value)
                {
                    this.summary1InTimeView = value;
                    this.OnPropertyChanged("Summary1InTimeView");
                }
            }
        }

        /// <summary>
        /// サマリー1で出荷計測値を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary1OutTimeView
        {
            get { return this.summary1OutTimeView; }
            set
            {
                if (this.summary1OutTimeView != value)
                {
                    this.summary1OutTimeView = value;
                    this.OnPropertyChanged("Summary1OutTimeView");
                }
            }
        }

        /// <summary>
        /// サマリー1の集計区分1を取得または設定します。
        /// </summary>
        public int Summary1GroupKey1
        {
            get { return this.summary1GroupKey1; }
            set
            {
                if (this.summary1GroupKey1 != value)
                {
                    this.summary1GroupKey1 = value;

                    // Runs after the field is set and before this property's notification. If key
                    // 2 equals the new key 1, key 2 changes first. For example, setting key 1 to 3
                    // while key 2 is 3 makes key 2 equal 2.
                    this.UpdateGroupKey2(1);
                    this.OnPropertyChanged("Summary1GroupKey1");
                }
            }
        }

        /// <summary>
        /// サマリー1の集計区分2を取得または設定します。
        /// </summary>
        public int Summary1GroupKey2
        {
            get { return this.summary1GroupKey2; }
            set
            {
                if (this.summary1GroupKey2 != value)
                {
                    this.summary1GroupKey2 = value;
                    this.OnPropertyChanged("Summary1GroupKey2");
                }
            }
        }

        /// <summary>
        /// サマリー2で稼働時間を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary2OperationTime
        {
            get { return this.summary2OperationTime; }
            set
            {
                if (this.summary2OperationTime != value)
                {
                    this.summary2OperationTime = value;
                    this.OnPropertyChanged("Summary2OperationTime");
                }
            }
        }

        /// <summary>
        /// サマリー2で電力量を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary2ElectricEnergy
        {
            get { return this.summary2ElectricEnergy; }
            set
            {
                if (this.summary2ElectricEnergy != value)
                {
                    this.summary2ElectricEnergy = value;
                    this.OnPropertyChanged("Summary2ElectricEnergy");
                }
            }
        }

        /// <summary>
        /// サマリー2で電力量料金を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary2ChargeAmount
        {
            get { return this.summary2ChargeAmount; }
            set
            {
                if (this.summary2ChargeAmount != value)
                {
                    this.summary2ChargeAmount = value;
                    this.OnPropertyChanged("Summary2ChargeAmount");
                }
            }
        }

        /// <summary>
        /// サマリー2で消費税を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary2IncludingTax
        {
            get { return this.summary2IncludingTax; }
            set
            {
                if (this.summary2IncludingTax != value)
                {
                    this.summary2IncludingTax = value;
                    this.OnPropertyChanged("Summary2IncludingTax");
                }
            }
        }

        /// <summary>
        /// サマリー2で入荷計測値を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary2InTimeView
        {
            get { return this.summary2InTimeView; }
            set
            {
                if (this.summary2InTimeView != value)
                {
                    this.summary2InTimeView = value;
                    this.OnPropertyChanged("Summary2InTimeView");
                }
            }
        }

        /// <summary>
        /// サマリー2で出荷計測値を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool Summary2OutTimeView
        {
            get { return this.summary2OutTimeView; }
            set
            {
                if (this.summary2OutTimeView != value)
                {
                    this.summary2OutTimeView = value;
                    this.OnPropertyChanged("Summary2OutTimeView");
                }
            }
        }

        /// <summary>
        /// サマリー2の集計区分1を取得または設定します。
        /// </summary>
        public int Summary2GroupKey1
        {
            get { return this.summary2GroupKey1; }
            set
            {
                if (this.summary2GroupKey1 != value)
                {
                    this.summary2GroupKey1 = value;
                    // Same rule for summary 2: key 2 is moved to key 1 minus 1 when the two would
                    // be equal.
                    this.UpdateGroupKey2(2);
                    this.OnPropertyChanged("Summary2GroupKey1");
                }
            }
        }

        /// <summary>
        /// サマリー2の集計区分2を取得または設定します。
        /// </summary>
        public int Summary2GroupKey2
        {
            get { return this.summary2GroupKey2; }
            set
            {
                if (this.summary2GroupKey2 != value)
                {
                    this.summary2GroupKey2 = value;
                    this.OnPropertyChanged("Summary2GroupKey2");
                }
            }
        }

        /// <summary>
        /// 通貨記号を取得または設定します。
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = "SystemSettingViewModel_PrimaryCurrency_ErrorMessage"),
        CustomValidation(typeof(SystemSettingViewModel), "ValidatePrimaryCurrency", ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = "SystemSettingViewModel_PrimaryCurrency_Prohibited_ErrorMessage")]
        public string PrimaryCurrency
        {
            get
            {
                return this.primaryCurrency;
            }
            set
            {
                if (this.primaryCurrency != value)
                {
                    this.primaryCurrency = value;
                    this.OnPropertyChanged("PrimaryCurrency");
                }
            }
        }

        /// <summary>
        /// 通貨の補助単位を取得または設定します。
        /// </summary>
        public int AuxiliaryCurrencyUnit
        {
            get
            {
                return this.auxiliaryCurrencyUnit;
            }
            set
            {
                if (this.auxiliaryCurrencyUnit != value)
                {
                    this.auxiliaryCurrencyUnit = value;
                    this.OnPropertyChanged("AuxiliaryCurrencyUnit");
                }
            }

        }

        /// <summary>
        /// 消費税率を取得または設定します。
        /// </summary>
        public float TaxRate
        {
            get
            {
                return this.taxRate;
            }
            set
            {
                if (this.taxRate != value)
                {
                    this.taxRate = value;
                    this.OnPropertyChanged("TaxRate");
                }
            }
        }

        /// <summary>
        /// 計算結果を取得または設定します。
        /// </summary>
        public int DivideResult
        {
            get 
            { 
                return this.divideResult; 
            }
            set 
            {
                if (this.divideResult != value)
                {
                    this.divideResult = value;

                    // Any change of the result type returns all four group keys to the defaults of
                    // a new SystemSetting before the power-meter rule below applies.
                    this.ResetGroupKey();
                    // The PowerMeter change goes through its property, so its notification is
                    // raised before the DivideResult one.
                    if (this.divideResult == (int)Preferences.DivideResult.PowerMeter)
                    {
                        // 「パワーメータ計測値」を指定時は、積算を設定値とする
                        this.PowerMeter = (int)PowerMeterCalculation.Accumulate; 
                    }
                    this.OnPropertyChanged("DivideResult");
                }
            }
        }

        /// <summary>
        /// 計算方法を取得または設定します。
        /// </summary>
        public int DivideMethod
        {
            get 
            {
                return this.divideMethod;
            }
            set 
            { 
                if (this.divideMethod != value)
                {
                    this.divideMethod = value;
                    this.OnPropertyChanged("DivideMethod");
                } 
            }
        }

        /// <summary>
        /// パワーメータ計測値の取扱方法を取得または設定します。
        /// </summary>
        public int PowerMeter
        {
            get 
            { 
                return this.powerMeter; 
            }
            set 
            {
                if (this.powerMeter != value)
                {
                    this.powerMeter = value;
                    this.OnPropertyChanged("PowerMeter");
                }
            }
        }

        /// <summary>
        /// パルス定数を取得または設定します。
        /// </summary>
        public float PulseConstant
        {
            get
            {
                return this.pulseConstant;
            }
            set
            {
                if (this.pulseConstant != value)
                {
                    this.pulseConstant = value;
                    this.OnPropertyChanged("PulseConstant");
                }
            }
        }

        /// <summary>
        /// 週の先頭を取得または設定します。
        /// </summary>
        public int TopWeekday
        {
            get
            {
                return this.topWeekday;
            }
            set
            {
                if (this.topWeekday != value)
                {
                    this.topWeekday = value;
                    this.OnPropertyChanged("TopWeekday");
                }
            }
        }

        /// <summary>
        /// 年度の先頭を取得または設定します。
        /// </summary>
        public int TopMonth
        {
            get
            {
                return this.topMonth;
            }
            set
            {
                if (this.topMonth != value)
                {
                    this.topMonth = value;
                    this.OnPropertyChanged("TopMonth");
                }
            }
        }

        /// <summary>
        /// 年月日の表示形式を取得または設定します。
        /// </summary>
        public int DateFormatType
        {
            get
            {
                return this.dateFormatType;
            }
            set
            {
                if (this.dateFormatType != value)
                {
                    this.dateFormatType = value;
                    this.OnPropertyChanged("DateFormatType");
                }
            }
        }

        /// <summary>
        /// 時間の表示形式を取得または設定します。
        /// </summary>
        public int TimeFormatType
        {
            get
            {
                return this.timeFormatType;
            }
            set
            {
                if (this.timeFormatType != value)
                {
                    this.timeFormatType = value;
                    this.OnPropertyChanged("TimeFormatType");
                }
            }
        }

        /// <summary>
        /// 時間の計算方法を取得または設定します。
        /// </summary>
        public int TimeCalculationMethod
        {
            get
            {
                return this.timeCalculationMethod;
            }
            set
            {
                if (this.timeCalculationMethod != value)
                {
                    this.timeCalculationMethod = value;
                    this.OnPropertyChanged("TimeCalculationMethod");
                }
            }
        }

        /// <summary>
        /// 電力の充電単価を取得します。
        /// </summary>
        public ObservableCollection<ChargingUnitPriceViewModel> UnitPrices
        {
            get { return this.unitPrices; }
        }

        /// <summary>
        /// グループ名を取得します。
        /// </summary>
        public GroupNameViewModel Group
        {
            get { return this.group; }
        }

        /// <summary>
        /// このシステム設定オブジェクトを表すIDを取得します。
        /// </summary>
        public string Guid
        {
            get
            {
                return this.baseSetting.Guid;
            }
        }

        /// <summary>
        /// このシステム設定オブジェクトが新規かどうかを示す値を取得します。
        /// </summary>
        public bool IsNew
        {
            get
            {
                // Membership in the global settings list decides newness. Register's Add makes
                // this false, and Delete's Remove makes it true again. Values computed earlier,
                // such as field defaults, are not recomputed when this changes.
                return !DomainContext.Parameter.SystemSettings.Contains(this.baseSetting);
            }
        }

        /// <summary>
        /// 稼働時間のみが有効になっているかどうかを示す値を取得します。
        /// </summary>
        public bool IsOnlyOperationTime
        {
			get
			{
                // Non-short-circuit & on bools gives the same result as &&. Only the four list
                // flags are considered, and the in and out time views are ignored. For example,
                // OperationTime alone being true gives true.
                return this.listOperationTime & !this.listElectricEnergy & !this.listChargeAmount & !this.listIncludingTax;
			}
        }

        /// <summary>
        /// 通信ができない状態かを取得します
        /// </summary>
        public bool ConnectRequired
        {
            get
            {
                // This is true when the profile has a usable address but no schedule read for the
                // current address.
                return this.GetMethod == ReportGetMethod.Online && !HasSchedule;
            }
        }
        #endregion

        #region -- Event Handlers --

        /// <summary>
        /// ViewModel中の間接参照オブジェクトのPropertyChangedイベント時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void UnitPrice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The child's property name is raised as if it belonged to this view model. Listeners
            // cannot tell which price changed, only which property name did.
            this.OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// ViewModel中の間接参照オブジェクトのPropertyChangedイベント時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void GroupName_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards group-name changes in the same way, with the property name left unchanged.
            this.OnPropertyChanged(e.PropertyName);
        }


        #endregion

        #region -- Constructors --

        /// <summary>
        /// A fresh SystemSetting is not in the global list, so the resulting view model is new and
        /// takes its defaults from the first controller model.
        /// </summary>
        public SystemSettingViewModel()
            : this(new Midarel.RCS.Preferences.SystemSetting())
        {
        }

        /// <summary>
        /// The given setting is edited in place: Register writes into this same object.
        /// </summary>
        public SystemSettingViewModel(Midarel.RCS.Preferences.SystemSetting baseSetting)
        {
            this.baseSetting = baseSetting;
            this.InitializeFields();
        }

        /// <summary>
        /// 複製ViewModelを作成します
        /// </summary>
        /// <param name="originalSetting">複製対象のViewModel</param>
        public SystemSettingViewModel(SystemSettingViewModel originalSetting)
        {
            // Shares the original's base setting and reloads the fields from it. Unsaved edits in
            // the original view model are not carried over, and Register on either instance writes
            // into the same object.
            this.baseSetting = originalSetting.baseSetting;
            this.InitializeFields();
        }


        /// <summary>
        /// このObjectが保持するフィールドを初期化します。
        /// </summary>
        private void InitializeFields()
        {
            // Assigns fields directly and so bypasses the setters. No notifications, directory
            // updates, group reloads or address defaults are triggered here.
            this.systemName = this.baseSetting.Name;
            DateTime dt;
            if (this.IsNew)
            {
                // 初期値は、初期のコントローラーから取る
                var controllerModel = this.GetDefaultController().Models.First();
                this.systemCategory = controllerModel.SystemType.Category().ToInt();
                // For a new registration, the fourth ModelKey argument comes from the controller
                // model's UseConnectionSSL. For an existing one it comes from the stored
                // ConnectionType.
                this.systemModel = new ModelKey(
                    controllerModel.No, controllerModel.SystemType, controllerModel.ServerType, controllerModel.UseConnectionSSL);
                this.ipAddress = this.GetDefaultIPAddress(
                    controllerModel.SystemType,
                    controllerModel.ServerType);

                // The provisioner works on the base setting before the remaining fields are read
                // from it, so every read below sees what it provided.
                var provisioner = new SystemSettingProvisioner();
                provisioner.Provide(this.baseSetting);
            }
            else
            {
                this.systemCategory = (int)this.baseSetting.SystemType.Category();
                this.systemModel = new ModelKey(this.baseSetting.ServerNo, this.baseSetting.SystemType, this.baseSetting.ServerType, this.baseSetting.ConnectionType);
                this.ipAddress = this.baseSetting.Address;
            }

            // There is no else branch. An unparsable value leaves scheduleTime as it was, which is
            // MinValue on a fresh instance but the previous value when Update reloads.
            if (DateTime.TryParse(this.baseSetting.ScheduleTime, out dt))
            {
                this.scheduleTime = dt;
            }
            this.scheduleDay = this.baseSetting.ScheduleDay;
            this.autoDownload = this.baseSetting.AutoDownload;
            if (DateTime.TryParse(this.baseSetting.DownloadStartTime, out dt))
            {
                this.downloadStartTime = dt;
            }
            else
            {
                // Unlike scheduleTime, an unparsable start time is always reset, so a reload
                // cannot keep a stale value.
                downloadStartTime = DateTime.MinValue;
            }


            this.dataDirectory = this.baseSetting.DataDirectory;
            this.reportDirectory = this.baseSetting.ReportDirectory;

            this.listOperationTime = this.baseSetting.ListReport.OperationTime;
            this.listElectricEnergy = this.baseSetting.ListReport.ElectricEnergy;
            this.listChargeAmount = this.baseSetting.ListReport.ChargeAmount;
            this.listIncludingTax = this.baseSetting.ListReport.IncludingTax;
            this.listInTimeView = this.baseSetting.ListReport.InTimeView;
            this.listOutTimeView = this.baseSetting.ListReport.OutTimeView;

            this.summary1OperationTime = this.baseSetting.Summary1Report.OperationTime;
            this.summary1ElectricEnergy = this.baseSetting.Summary1Report.ElectricEnergy;
            this.summary1ChargeAmount = this.baseSetting.Summary1Report.ChargeAmount;
            this.summary1IncludingTax = this.baseSetting.Summary1Report.IncludingTax;
            this.summary1InTimeView = this.baseSetting.Summary1Report.InTimeView;
            this.summary1OutTimeView = this.baseSetting.Summary1Report.OutTimeView;
            this.summary1GroupKey1 = (int)this.baseSetting.Summary1Classification.GroupKey1;
            this.summary1GroupKey2 = (int)this.baseSetting.Summary1Classification.GroupKey2;

            this.summary2OperationTime = this.baseSetting.Summary2Report.OperationTime;
            this.summary2ElectricEnergy = this.baseSetting.Summary2Report.ElectricEnergy;
            this.summary2ChargeAmount = this.baseSetting.Summary2Report.ChargeAmount;
            this.summary2IncludingTax = this.baseSetting.Summary2Report.IncludingTax;
            this.summary2InTimeView = this.baseSetting.Summary2Report.InTimeView;
            this.summary2OutTimeView = this.baseSetting.Summary2Report.OutTimeView;
            this.summary2GroupKey1 = (int)this.baseSetting.Summary2Classification.GroupKey1;
            this.summary2GroupKey2 = (int)this.baseSetting.Summary2Classification.GroupKey2;

            // Currency and calendar values come from DomainContext.DefaultSetting for new
            // registrations. Tax rate, division and operation-time settings come from the base
            // setting either way.
            this.primaryCurrency = this.IsNew ? DomainContext.DefaultSetting.Currency : this.baseSetting.Currncy.PrimaryCurrency;
            this.auxiliaryCurrencyUnit = this.IsNew ? DomainContext.DefaultSetting.AuxiliaryCurrencyUnit : this.baseSetting.Currncy.AuxiliaryCurrencyUnit;
            this.taxRate = this.baseSetting.Currncy.TaxRate;

            this.divideResult = (int)this.baseSetting.Divide.Result;
            this.divideMethod = (int)this.baseSetting.Divide.Method;
            this.powerMeter = (int)this.baseSetting.Divide.PowerMeter;
            this.pulseConstant = this.baseSetting.Divide.PulseConstant;

            this.topWeekday = (int)(this.IsNew ? DomainContext.DefaultSetting.TopWeekday : this.baseSetting.Calendar.TopWeekday);
            this.topMonth = this.IsNew ? DomainContext.DefaultSetting.TopMonth : this.baseSetting.Calendar.TopMonth;
            this.dateFormatType = (int)(this.IsNew ? DomainContext.DefaultSetting.DateFormatType : this.baseSetting.Calendar.DateFormat);

            this.timeFormatType = this.baseSetting.OperationTime.Format.ToInt();
            this.timeCalculationMethod = this.baseSetting.OperationTime.CalculationMethod.ToInt();

            // The collection instance is reused, so bindings to UnitPrices keep the same
            // collection when Update reloads. Only its items are replaced.
            if (this.unitPrices == null)
            {
                this.unitPrices = new ObservableCollection<ChargingUnitPriceViewModel>();
            }
            else
            {
                this.unitPrices.Clear();
            }
            foreach (var item in this.baseSetting.ChargeAmounts)
            {
                // Each stored charge amount gets its own child view model. Its changes reach this
                // view model's listeners through UnitPrice_PropertyChanged.
                ChargingUnitPriceViewModel unitPrice = new ChargingUnitPriceViewModel(item);
                unitPrice.PropertyChanged += new PropertyChangedEventHandler(this.UnitPrice_PropertyChanged);
                this.unitPrices.Add(unitPrice);
            }
            // A new GroupNameViewModel is built on each call. No "Group" notification is raised
            // here, so Update callers see the new instance only by reading Group again.
            this.group = new GroupNameViewModel(this.baseSetting);
            this.group.PropertyChanged += new PropertyChangedEventHandler(this.GroupName_PropertyChanged);

            // Treats the loaded schedule as belonging to the loaded address, so HasSchedule holds
            // right after loading when the schedule fields are set.
            this.connectedIpAddress = this.ipAddress;
        }


        /// <summary>
        /// システム登録に装備されているコントローラー情報を取得します。
        /// </summary>
        /// <returns>コントローラー情報</returns>
        private Models.Controller GetDefaultController()
        {
            var serializer = new EquipmentSerializer();
            var equipment = serializer.Read();

            // LINQ's First throws InvalidOperationException when the equipment data has no
            // controllers. Callers then take the first model of this controller with First as
            // well.
            return equipment.Controllers.First();
        }

        /// <summary>
        /// システム登録で使用されるデフォルトIPアドレスを取得します。
        /// </summary>
        /// <param name="systemType">システム</param>
        /// <param name="serverType">サーバータイプ</param>
        /// <returns>IPアドレス</returns>
        private string GetDefaultIPAddress(SystemTypes systemType, ServerTypes serverType)
        {
            // Reads on first use only. If Read returns null, the exception below is thrown, and
            // the next call tries the read again.
            if (bmsCollection == null)
            {
                var serializer = new BmsSerializer();
                bmsCollection = serializer.Read();
            }

            if (bmsCollection == null)
            {
                throw new InvalidOperationException("ビルマネジメントシステムが読み込まれていません。");
            }

            // The lookup is keyed by system type and server type. When there is no entry, the
            // fallback "" is returned instead of an address.
            return bmsCollection.GetEntity(systemType, serverType).Maybe((bms) => bms.DefaultIpAddress, "");
        }

        #endregion


        #region -- Methods --

        /// <summary>
        /// システム登録を、登録情報に保存します。
        /// </summary>
        public void Register()
        {
            // 新規だったら、本体登録情報にインスタンス追加
            if (this.IsNew)
            {
                // Adding first makes IsNew false for every later step. It also keeps a new
                // registration from being added twice if Register is called again.
                DomainContext.Parameter.SystemSettings.Add(this.baseSetting);
            }

            // 通信ができない場合は、スケジュールを削除する
            if (this.GetMethod == ReportGetMethod.Offline || this.ConnectRequired)
            {
                // Must run before RegisterProperties. ClearSchedule changes AutoDownload,
                // ScheduleTime, ScheduleDay and DownloadStartTime through their properties, and
                // only RegisterProperties copies those fields into the base setting.
                this.ClearSchedule();
            }

            // Copies the field values into the base setting, then the directories are created
            // before the settings are saved.
            this.RegisterProperties();
            this.CreateUseDirectory();

            // 登録情報を保存する
            DomainContext.Parameter.Save();
        }


        /// <summary>
        /// システム登録のプロパティを登録情報に保存します。
        /// </summary>
        private void RegisterProperties()
        {
            // The name is written as trimmed by the SystemName setter. Validation is not repeated
            // here.
            this.baseSetting.Name = this.systemName;
            this.baseSetting.SystemType = systemModel.SystemType;
            this.baseSetting.ServerNo = systemModel.No;
            this.baseSetting.ServerType = systemModel.ServerType;
            this.baseSetting.ConnectionType = systemModel.ConnectionType;
            this.baseSetting.Address = this.ipAddress;
            // The escaped colon in "HH\\:mm" is always a literal colon, whatever the culture's
            // time separator. Only the time of day survives, and DateTime.MinValue is stored as
            // "00:00".
            this.baseSetting.ScheduleTime = this.scheduleTime.ToString("HH\\:mm");
            this.baseSetting.ScheduleDay = this.scheduleDay;
            this.baseSetting.AutoDownload = this.autoDownload;
            // Saved as "HH:mm" like the schedule time, matching the format Dirty compares against.
            this.baseSetting.DownloadStartTime = this.downloadStartTime.ToString("HH\\:mm");

            this.baseSetting.DataDirectory = this.dataDirectory;
            this.baseSetting.ReportDirectory = this.reportDirectory;

            this.baseSetting.ListReport.OperationTime = this.listOperationTime;
            this.baseSetting.ListReport.ElectricEnergy = this.listElectricEnergy;
            this.baseSetting.ListReport.ChargeAmount = this.listChargeAmount;
            this.baseSetting.ListReport.IncludingTax = this.listIncludingTax;
            this.baseSetting.ListReport.InTimeView = this.listInTimeView;
            this.baseSetting.ListReport.OutTimeView = this.listOutTimeView;

            this.baseSetting.Summary1Report.OperationTime = this.summary1OperationTime;
            this.baseSetting.Summary1Report.ElectricEnergy = this.summary1ElectricEnergy;
            this.baseSetting.Summary1Report.ChargeAmount = this.summary1ChargeAmount;
            this.baseSetting.Summary1Report.IncludingTax = this.summary1IncludingTax;
            this.baseSetting.Summary1Report.InTimeView = this.summary1InTimeView;
            this.baseSetting.Summary1Report.OutTimeView = this.summary1OutTimeView;
            this.baseSetting.Summary1Classification.GroupKey1 = (ClassificationType)this.summary1GroupKey1;
            this.baseSetting.Summary1Classification.GroupKey2 = (ClassificationType)this.summary1GroupKey2;

            this.baseSetting.Summary2Report.OperationTime = this.summary2OperationTime;
            this.baseSetting.Summary2Report.ElectricEnergy = this.summary2ElectricEnergy;
            this.baseSetting.Summary2Report.ChargeAmount = this.summary2ChargeAmount;
            this.baseSetting.Summary2Report.IncludingTax = this.summary2IncludingTax;
            this.baseSetting.Summary2Report.InTimeView = this.summary2InTimeView;
            this.baseSetting.Summary2Report.OutTimeView = this.summary2OutTimeView;
            this.baseSetting.Summary2Classification.GroupKey1 = (ClassificationType)this.summary2GroupKey1;
            this.baseSetting.Summary2Classification.GroupKey2 = (ClassificationType)this.summary2GroupKey2;

            this.baseSetting.Currncy.PrimaryCurrency = this.primaryCurrency;
            this.baseSetting.Currncy.AuxiliaryCurrencyUnit = this.auxiliaryCurrencyUnit;
            this.baseSetting.Currncy.TaxRate = this.taxRate;

            this.baseSetting.Divide.Result = (DivideResult)this.divideResult;
            this.baseSetting.Divide.Method = (DivideMethod)this.divideMethod;
            this.baseSetting.Divide.PowerMeter = (PowerMeterCalculation)this.powerMeter;
            this.baseSetting.Divide.PulseConstant = this.pulseConstant;

            this.baseSetting.Calendar.TopWeekday = (DayOfWeek)this.topWeekday;
            this.baseSetting.Calendar.TopMonth = this.topMonth;
            this.baseSetting.Calendar.DateFormat = (DateFormatType)this.dateFormatType;

            this.baseSetting.OperationTime.Format = (TimeFormatType)this.timeFormatType;
            this.baseSetting.OperationTime.CalculationMethod = (TimeCalculationMethod)this.timeCalculationMethod;

            foreach (var price in this.unitPrices)
            {
                // Each unit price writes its own values back. This class does not copy price
                // fields itself.
                price.Register();
            }
            // Group names write themselves back last, after every scalar setting.
            this.group.Register();
        }

        private void CreateUseDirectory()
        {
            var initializer = new DownloadInitializer();
            // Both directory paths, in their current field values, are passed to
            // DownloadInitializer before DomainContext.Parameter.Save runs in Register.
            initializer.Initialize(this.dataDirectory, this.reportDirectory);
        }

        /// <summary>
        /// システム登録を削除します。
        /// </summary>
        public void Delete()
        {
            // Only removes the registration from the in-memory list and does not call Save.
            // Afterwards IsNew is true for this view model.
            DomainContext.Parameter.SystemSettings.Remove(this.baseSetting);
        }


        /// <summary>
        /// システム登録設定値を再読み込みします。
        /// </summary>
        public void Update()
        {
            // Discards unsaved edits by rereading everything from the base setting, including
            // connectedIpAddress. No property notifications are raised.
            this.InitializeFields();
        }

        /// <summary>
        /// 接続済みIPアドレスをクリアします
        /// </summary>
        public void ClearConnectedAddress()
        {
            // After this, HasSchedule is false unless the address is also "". For an online
            // address ConnectRequired becomes true, so the next Register clears the schedule.
            this.connectedIpAddress = "";
        }

        /// <summary>
        /// データ取得スケジュールをクリアします
        /// </summary>
        private void ClearSchedule()
        {
            // バックアップと自動ダウンロードの時刻と曜日、スケジュールを初期化する
            baseSetting.AutoBackup = false;

            // These are references to the base setting's backup objects. The start times are
            // written straight into the stored settings, not into fields of this view model.
            Preferences.BackupPeriodicalSettings dailyBackup = baseSetting.BackupSchedule.Daily;
            Preferences.BackupPeriodicalSettings weeklyBackup = baseSetting.BackupSchedule.Weekly;
            Preferences.BackupPeriodicalSettings monthlyBackup = baseSetting.BackupSchedule.Monthly;
            // DateTime.MinValue formatted with the invariant culture gives "00:00" for all three
            // backup start times.
            dailyBackup.StartTime = weeklyBackup.StartTime = monthlyBackup.StartTime = 
                DateTime.MinValue.ToString("HH\\:mm", System.Globalization.CultureInfo.InvariantCulture);

            // These go through the properties, so bindings are notified. The values reach the base
            // setting only when RegisterProperties copies them.
            this.AutoDownload = false;
            this.ScheduleTime = DateTime.MinValue;
            this.ScheduleDay = 0;
            this.DownloadStartTime = DateTime.MinValue;
        }


        /// <summary>
        /// 設定されたスケジュール情報を反映します
        /// </summary>
        /// <param name="time">取得時間</param>
        /// <param name="day">取得開始日</param>
        public void SetSchedule(string time, int day)
        {
            // Marks the current address as the one the schedule was read for, so HasSchedule can
            // be true. The IpAddress notification makes bindings read the address again.
            this.connectedIpAddress = this.ipAddress;
            this.OnPropertyChanged("IpAddress");

            // DateTime.Parse with the invariant culture throws FormatException when the time text
            // does not parse. The date part becomes today's date.
            this.ScheduleTime = DateTime.Parse(time, System.Globalization.CultureInfo.InvariantCulture);
            this.ScheduleDay = day;

            // データ取得時間の禁則値を確認し、問題がある場合は回避値を登録
            DownloadSpecification spec = new DownloadSpecification();
            // Checks the current start time against the new schedule time. If the spec prohibits
            // the combination, the start time is replaced with the spec's initial value for that
            // time.
            if (spec.IsProhibited(DownloadStartTime.ToString("HH\\:mm"), time))
            {
                // This parse uses the current culture, unlike the invariant parse of the schedule
                // time above.
                this.DownloadStartTime = DateTime.Parse(spec.GetInitialDownloadTime(time));
            }
        }

        /// <summary>
        /// カレンダーの設定を行います
        /// </summary>
        /// <param name="format">日付表示形式</param>
        /// <param name="topWeekday">表示先頭曜日</param>
        public void SetCalendar(DateFormatType format, DayOfWeek topWeekday)
        {
            // Only new registrations take the calendar. A System date format leaves the defaults
            // from InitializeFields in place, and existing registrations keep their stored
            // calendar.
            if (this.IsNew == false || format == Preferences.DateFormatType.System)
            {
                return;
            }

            // Set through properties, so both the date format and the first weekday raise
            // notifications.
            this.DateFormatType = EnumExtensions.ToInt(format);
            this.TopWeekday = topWeekday.ToInt();
        }


        /// <summary>
        /// グループ名を更新します
        /// </summary>
        /// <param name="floorName">フロア名</param>
        /// <param name="tenantName">テナント名</param>
        /// <param name="areaName">エリア名</param>
        public void SetGroupName(string floorName, string tenantName, string areaName)
        {
            // Passes the three names to the group view model. The "Group" notification then lets
            // bindings read the group again.
            this.group.SetName(floorName, tenantName, areaName);
            this.OnPropertyChanged("Group");
        }


        /// <summary>
        /// グループ設定を読み込みます
        /// </summary>
        private void LoadGroupDefinition()
        {
            // Uses the current systemModel. When both the model and the data directory change, the
            // definition loaded is the one for whichever model is set when the directory changes.
            group.LoadDefinition(this.dataDirectory, this.systemModel);
        }


        /// <summary>
        /// レポートを保存可能かを取得します
        /// </summary>
        /// <returns></returns>
        public bool IsReportStorable()
        {
            // True only when both paths contain non-whitespace text. Existence of the directories
            // is not checked.
            return (string.IsNullOrWhiteSpace(this.dataDirectory) == false &&
                    string.IsNullOrWhiteSpace(this.reportDirectory) == false);
        }


        /// <summary>
        /// システムで使用するディレクトリのパスを更新します
        /// </summary>
        private void UpdateDirectoryPath()
        {
            // Goes through the properties, so the DataDirectory setter reloads group definitions.
            // For example, a data directory of D:\Data\Old with the name Plant becomes
            // D:\Data\Plant, and renaming to Plant2 then gives D:\Data\Plant2.
            this.DataDirectory = GetSystemUsingDirectory(this.DataDirectory, this.SystemName);
            this.ReportDirectory = GetSystemUsingDirectory(this.ReportDirectory, this.SystemName);
        }


        /// <summary>
        /// 集計区分の2番目の集計区分の設定を更新します
        /// </summary>
        /// <param name="summaryNo"></param>
        private void UpdateGroupKey2(int summaryNo)
        {
            // Reads and writes through the properties. The key 2 setter does not call back here,
            // so there is no recursion. If key 1 is 0 and equals key 2, key 2 becomes -1.
            if (summaryNo == 1)
            {
                if (this.Summary1GroupKey1 == this.Summary1GroupKey2)
                {
                    this.Summary1GroupKey2 = this.Summary1GroupKey1 - 1;
                    return;
                }
            }
            else if (summaryNo == 2)
            {
                if (this.Summary2GroupKey1 == this.Summary2GroupKey2)
                {
                    this.Summary2GroupKey2 = this.Summary2GroupKey1 - 1;
                    return;
                }
            }
        }

        /// <summary>
        /// 集計区分を初期状態に戻します
        /// </summary>
        private void ResetGroupKey()
        {
            // Defaults come from a newly constructed SystemSetting. Key 1 is set before key 2 for
            // each summary, so any adjustment made by UpdateGroupKey2 is then overwritten by the
            // default key 2.
            Preferences.SystemSetting setting = new Preferences.SystemSetting();
            this.Summary1GroupKey1 = setting.Summary1Classification.GroupKey1.ToInt();
            this.Summary1GroupKey2 = setting.Summary1Classification.GroupKey2.ToInt();

            this.Summary2GroupKey1 = setting.Summary2Classification.GroupKey1.ToInt();
            this.Summary2GroupKey2 = setting.Summary2Classification.GroupKey2.ToInt();
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// システム登録で使用するディレクトリのパスを取得します
        /// </summary>
        /// <param name="baseDirectory">入力されたベースディレクトリ</param>
        /// <param name="systemName">システム名</param>
        /// <returns>使用するベースディレクトリのパス</returns>
        private static string GetSystemUsingDirectory(string baseDirectory, string systemName)
        {
            // An empty or whitespace name gives "" whatever the base directory is, which clears
            // both directory fields.
            if (string.IsNullOrWhiteSpace(systemName))
            {
                return "";
            }

            string parent;
            if (string.IsNullOrWhiteSpace(baseDirectory))
            {
                // 空の場合は、ローカルのuser dataディレクトリを使用する
                parent = ApplicationUtility.GetLocalUsersDataPath();
            }
            else
            {
                // 入力されたパスの親ディレクトリを使用する
                parent = Path.GetDirectoryName(baseDirectory) ?? baseDirectory;
            }

            // The system name becomes the last path segment under the parent directory.
            return Path.Combine(parent, systemName);
        }

        /// <summary>
        /// システム名を検証します
        /// </summary>
        /// <param name="systemName">システム名</param>
        /// <param name="context">検証コンテキスト</param>
        /// <returns>検証結果</returns>
        public static ValidationResult ValidateSystemName(string systemName, ValidationContext context)
        {
            // The context's instance is the view model being validated. Its base setting supplies
            // the current stored name.
            var instance = (SystemSettingViewModel)context.ObjectInstance;

            var spec = new SystemNameSpecification();
            // Prohibited names fail first, before the duplicate check, so a prohibited name never
            // gets the duplicate message.
            if (spec.IsProhibited(systemName))
            {
                return new ValidationResult(Properties.Resources.SystemSettingViewModel_SystemName_Prohibited);
            }

            // 元のシステム名は、重複許可名として指定する
            var origianlName = instance.baseSetting.Name;
            // Passing the stored name lets an existing registration keep its own name without
            // being counted as a duplicate. For a new registration, the stored name is whatever a
            // fresh SystemSetting holds.
            if (spec.IsDuplicated(systemName, origianlName))
            {
                return new ValidationResult(Properties.Resources.SystemSettingViewModel_SystemName_Duplicate);
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// システム区分を検証します
        /// </summary>
        /// <param name="systemTypeValue">システム区分の値</param>
        /// <param name="context">検証コンテキスト</param>
        /// <returns>検証結果</returns>
        public static ValidationResult ValidateSystemCategory(int systemTypeValue, ValidationContext context)
        {
            // Negative values fail with an empty message, and zero and above pass. The category's
            // own meaning is not checked.
            if (systemTypeValue < 0)
            {
                // エラーメッセージ無しで強制エラー
                return new ValidationResult("");
            }
            else
            {
                return ValidationResult.Success;
            }
        }

        /// <summary>
        /// システム型式を検証します
        /// </summary>
        /// <param name="systemModelValue">システム型式の値</param>
        /// <param name="context">検証コンテキスト</param>
        /// <returns>検証結果</returns>
        public static ValidationResult ValidateSystemModel(ModelKey systemModelValue, ValidationContext context)
        {
            // A model number of zero or less fails with an empty message. Any positive number
            // passes without a lookup.
            if (systemModelValue.No <= 0)
            {
                // エラーメッセージ無しで強制エラー
                return new ValidationResult("");
            }
            else
            {
                return ValidationResult.Success;
            }
        }


        /// <summary>
        /// IPアドレスを検証します
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="context">検証コンテキスト</param>
        /// <returns>検証結果</returns>
        public static ValidationResult ValidateIpAddress(string ipAddress, ValidationContext context)
        {
            var instance = (SystemSettingViewModel)context.ObjectInstance;

            AddressSpecification spec = new AddressSpecification();
            // Spaces are removed the same way the setter removes them, so padded getter text
            // validates the same as the stored value. Null is passed to the specification
            // unchanged.
            var address = ipAddress != null ? ipAddress.Replace(" ", "") : ipAddress;
            if (spec.IsValid(address) == false)
            {
                return new ValidationResult(Properties.Resources.SystemSettingViewModel_IpAddress_ErrorMessage);
            }

            return ValidationResult.Success;
        }


        /// <summary>
        /// 自動取得開始時刻を検証します
        /// </summary>
        /// <param name="downloadStartTime">自動データ取得開始時刻</param>
        /// <param name="context">検証コンテキスト</param>
        /// <returns>検証結果</returns>
        public static ValidationResult ValidateDownloadStartTime(DateTime downloadStartTime, ValidationContext context)
        {
            var instance = (SystemSettingViewModel)context.ObjectInstance;
            // While automatic download is off, any start time passes, including MinValue.
            if (instance.autoDownload == false)
            {
                // 有効でない場合は、検証を行わない
                return ValidationResult.Success;
            }


            var spec = new DownloadSpecification();
            // Both times are compared as "HH:mm" text. scheduleTime is read from the instance, so
            // the result depends on the schedule currently held, not only on the value passed in.
            if (spec.IsProhibited(
                    downloadStartTime.ToString("HH\\:mm"),
                    instance.scheduleTime.ToString("HH\\:mm")))
            {
                return new ValidationResult("");
            }

            return ValidationResult.Success;
        }


        /// <summary>
        /// 通貨記号を検証します
        /// </summary>
        /// <param name="currency">通貨記号</param>
        /// <param name="context">検証コンテキスト</param>
        /// <returns>検証結果</returns>
        public static ValidationResult ValidatePrimaryCurrency(string currency, ValidationContext context)
        {
            var spec = new CurrencySpecification();

            // Only prohibited symbols fail here. An empty value is caught separately by the
            // Required attribute on PrimaryCurrency.
            if (spec.IsProhibited(currency))
            {
                // エラーメッセージ無しで強制エラー
                return new ValidationResult("");
            }
            else
            {
                return ValidationResult.Success;
            }
        }


        #endregion
    }
}
