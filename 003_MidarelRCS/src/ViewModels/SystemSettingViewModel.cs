/*
 * Holds an editable copy of one system setting for a settings form and writes it back to the model
 * on request. The constructors call InitializeFields, which copies the SystemSetting model into
 * private fields. For a setting not yet in DomainContext.Parameter.SystemSettings, that copy
 * starts from defaults taken from the equipment XML, the building-management profile and
 * DomainContext.DefaultSetting. Property setters raise change notifications, and some set other
 * properties too: the system name can reset the folders, the data folder reloads the group
 * definition, and the division result resets the group keys. Dirty compares the fields with the
 * model, Register pushes them into it and creates the folders, and Update reloads them and drops
 * unregistered edits.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Midarel.Entity;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Properties;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// システム設定の状態と操作を提供します。
    /// </summary>
    public class SystemSettingViewModel : ViewModelBase
    {
        /// <summary>
        /// システム設定のモデルクラス。
        /// </summary>
        private SystemSetting baseSetting;

        #region プロパティの値格納用フィールド
        /// <summary>
        /// システム名
        /// </summary>
        private string systemName;

        /// <summary>
        /// システム種類
        /// </summary>
        private int systemCategory;

        /// <summary>
        /// 設備型式
        /// </summary>
        private ModelKey systemModel;

        /// <summary>
        /// IPアドレス
        /// </summary>
        private string ipAddress;

        /// <summary>
        /// スケジュール予約時刻
        /// </summary>
        private DateTime scheduleTime;

        /// <summary>
        /// スケジュール予約日付
        /// </summary>
        private int scheduleDay;

        /// <summary>
        /// 自動取得区分
        /// </summary>
        private bool autoDownload;

        /// <summary>
        /// 自動取得の開始
        /// </summary>
        private DateTime downloadStartTime;

        /// <summary>
        /// データ格納場所
        /// </summary>
        private string dataDirectory;

        /// <summary>
        /// 帳票格納場所
        /// </summary>
        private string reportDirectory;

        /// <summary>
        /// 一覧帳票の稼働時間をチェックボックスの値
        /// </summary>
        private bool listOperationTime;

        /// <summary>
        /// 一覧帳票の電力量をチェックボックスの値
        /// </summary>
        private bool listElectricEnergy;

        /// <summary>
        /// 一覧帳票の金額をチェックボックスの値
        /// </summary>
        private bool listChargeAmount;

        /// <summary>
        /// 一覧帳票の消費税をチェックボックスの値
        /// </summary>
        private bool listIncludingTax;

        /// <summary>
        /// 一覧帳票の入館時間帯集計をチェックボックスの値
        /// </summary>
        private bool listInTimeView;

        /// <summary>
        /// 一覧帳票の退館時間帯集計をチェックボックスの値
        /// </summary>
        private bool listOutTimeView;

        /// <summary>
        /// 集計帳票１の稼働時間をチェックボックスの値
        /// </summary>
        private bool summary1OperationTime;

        /// <summary>
        /// 集計帳票１の電力量をチェックボックスの値
        /// </summary>
        private bool summary1ElectricEnergy;

        /// <summary>
        /// 集計帳票１の金額をチェックボックスの値
        /// </summary>
        private bool summary1ChargeAmount;

        /// <summary>
        /// 集計帳票１の消費税をチェックボックスの値
        /// </summary>
        private bool summary1IncludingTax;

        /// <summary>
        /// 集計帳票１の入館時間帯集計をチェックボックスの値
        /// </summary>
        private bool summary1InTimeView;

        /// <summary>
        /// 集計帳票１の退館時間帯集計をチェックボックスの値
        /// </summary>
        private bool summary1OutTimeView;

        /// <summary>
        /// 集計帳票１の分類１
        /// </summary>
        private int summary1GroupKey1;

        /// <summary>
        /// 集計帳票１の分類２
        /// </summary>
        private int summary1GroupKey2;

        /// <summary>
        /// 集計帳票２の稼働時間をチェックボックスの値
        /// </summary>
        private bool summary2OperationTime;

        /// <summary>
        /// 集計帳票２の電力量をチェックボックスの値
        /// </summary>
        private bool summary2ElectricEnergy;

        /// <summary>
        /// 集計帳票２の金額をチェックボックスの値
        /// </summary>
        private bool summary2ChargeAmount;

        /// <summary>
        /// 集計帳票２の消費税をチェックボックスの値
        /// </summary>
        private bool summary2IncludingTax;

        /// <summary>
        /// 集計帳票２の入館時間帯集計をチェックボックスの値
        /// </summary>
        private bool summary2InTimeView;

        /// <summary>
        /// 集計帳票２の退館時間帯集計をチェックボックスの値
        /// </summary>
        private bool summary2OutTimeView;

        /// <summary>
        /// 集計帳票２の分類１
        /// </summary>
        private int summary2GroupKey1;

        /// <summary>
        /// 集計帳票２の分類２
        /// </summary>
        private int summary2GroupKey2;

        /// <summary>
        /// 1次通貨の単位
        /// </summary>
        private string primaryCurrency;

        /// <summary>
        /// 補助単位の倍数
        /// </summary>
        private int auxiliaryCurrencyUnit;

        /// <summary>
        /// 消費税率
        /// </summary>
        private float taxRate;

        /// <summary>
        /// 区分結果
        /// </summary>
        private int divideResult;

        /// <summary>
        /// 算出方法
        /// </summary>
        private int divideMethod;

        /// <summary>
        /// 電力計算
        /// </summary>
        private int powerMeter;

        /// <summary>
        /// トップウィークデー
        /// </summary>
        private int topWeekday;

        /// <summary>
        /// トップマンス
        /// </summary>
        private int topMonth;

        /// <summary>
        /// 年月表示形式
        /// </summary>
        private int dateFormatType;

        /// <summary>
        /// 単価設定。
        /// </summary>
        private ObservableCollection<ChargingUnitPriceViewModel> unitPrices;

        /// <summary>
        /// グループ設定名称
        /// </summary>
        private GroupNameViewModel group;

        /// <summary>
        /// 接続したIPアドレス
        /// </summary>
        private string connectedIpAddress;
        #endregion

        /// <summary>
        /// ビルマネプロファイル
        /// </summary>
        private BmsCollection bmsCollection;

        /// <summary>
        /// システム設定の状態と操作を提供します。
        /// </summary>
        public SystemSettingViewModel()
            : this(new SystemSetting())
        { }

        /// <summary>
        /// システム設定の状態と操作を提供します。
        /// </summary>
        /// <param name="baseSetting">システム設定のモデルクラス</param>
        public SystemSettingViewModel(SystemSetting baseSetting)
        {
            // The model must be stored before InitializeFields runs, because both that method and
            // IsNew read baseSetting.
            this.baseSetting = baseSetting;
            InitializeFields();
        }

        /// <summary>
        /// システム設定の状態と操作を提供します。
        /// </summary>
        /// <param name="originalSetting"></param>
        public SystemSettingViewModel(SystemSettingViewModel originalSetting)
        {
            // Only the other view model's model is taken, not its edited fields, so unregistered
            // edits made in originalSetting are not carried over and every field is rebuilt from
            // the model.
            this.baseSetting = originalSetting.baseSetting;
            InitializeFields();
        }

        /// <summary>
        /// システム名
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SystemSettingViewModel_SystemName_ErrorMessage")]
        [CustomValidation(typeof(SystemSettingViewModel), "ValidateSystemName")]
        public string SystemName
        {
            get
            {
                return this.systemName;
            }
            set
            {
                // The comparison uses the untrimmed input, so entering "Abc " while "Abc" is
                // stored still passes this check, stores "Abc" again and raises a notification.
                if (this.systemName == value)
                {
                    return;
                }

                // Null stays null; any other value loses its leading and trailing whitespace
                // before it is stored.
                this.systemName = value == null ? null : value.Trim();
                OnPropertyChanged("SystemName");

                // 新規設定はシステム名が変更されたとき、格納フォルダーを該当のシステム名にする
                if (this.IsNew)
                {
                    // Folder paths follow the name only for a setting that is not yet registered,
                    // and only when the trimmed name is empty or the base class indexer returns
                    // blank text for "SystemName". An empty name makes GetSystemUsingDirectory
                    // return "", so both folder fields are cleared.
                    if (this.systemName == "" || string.IsNullOrWhiteSpace(this["SystemName"]))
                    {
                        // Going through the DataDirectory property here also reloads the group
                        // definition for the new folder.
                        UpdateDirectoryPath();
                    }
                }
            }
        }

        /// <summary>
        /// システム種類
        /// </summary>
        [CustomValidation(typeof(SystemSettingViewModel), "ValidateSystemCategory", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SystemSettingViewModel_SystemCategory_ErrorMessage")]
        public int SystemCategory
        {
            get
            {
                return this.systemCategory;
            }
            set
            {
                // Like most setters below, assigning the current value again raises no
                // notification.
                if (this.systemCategory != value)
                {
                    this.systemCategory = value;
                    OnPropertyChanged("SystemCategory");
                }
            }
        }

        /// <summary>
        /// 設備型式
        /// </summary>
        [CustomValidation(typeof(SystemSettingViewModel), "ValidateSystemModel", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SystemSettingViewModel_SystemModel_ErrorMessage")]
        public ModelKey SystemModel
        {
            get
            {
                return this.systemModel;
            }
            set
            {
                // The comparison uses ModelKey's own equality, so setting an equal key does not
                // reset the address.
                if (this.systemModel == value)
                {
                    return;
                }

                // The field is assigned before the address is reset, so the default lookup uses
                // the newly chosen system type and server type. A registered setting keeps the
                // address the user entered.
                this.systemModel = value;

                // 新規設定のときは、既定値に変更する
                if (this.IsNew)
                {
                    // This goes through the IpAddress setter, which strips spaces and raises
                    // "IpAddress". GetDefaultIPAddress throws InvalidOperationException when no
                    // building-management profile can be read.
                    IpAddress = GetDefaultIPAddress(this.systemModel.SystemType, this.systemModel.ServerType);

                    // グループ定義XMLの読込は、データフォルダの入力時に行なう。
                }

                // SystemModel is announced after the address has changed, so a listener reacting
                // to it already sees the new default address.
                OnPropertyChanged("SystemModel");
            }
        }

        /// <summary>
        /// データの取得方法
        /// </summary>
        public ReportGetMethod GetMethod
        {
            get
            {
                if (!IPAddress.TryParse(ipAddress, out var dummy))
                {
                    return ReportGetMethod.Offline;
                }

                return ReportGetMethod.Online;
            }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        /// <remarks>
        /// データに格納されたレガシーなデータはIPv4アドレスをゼロパディングしないので、
        /// IPv4アドレスのゼロパディング情報を修正するのもここの仕事。
        /// </remarks>
        [CustomValidation(typeof(SystemSettingViewModel), "ValidateIpAddress")]
        public string IpAddress
        {
            get
            {
                if (ipAddress != null && Regex.IsMatch(ipAddress, @"\w{1,3}\.\w{1,3}.\w{1,3}.\w{1,3}"))
                {
                    var splits = ipAddress.Split('.'); // 4つに分けられる。
                    return string.Join(".", splits.Select(s => s.PadLeft(3, ' ')).ToArray()); //"192 .168 .  1 . 28"} を作って返す
                }

                return ipAddress;
            }
            set
            {
                if (this.ipAddress != value)
                {
                    this.ipAddress = value !=null ? value.Replace(" ", "") : null;
                    OnPropertyChanged("IpAddress");
                }
            }
        }

        /// <summary>
        /// スケジュール予約時刻（MinValue: なし）
        /// </summary>
        public DateTime ScheduleTime
        {
            // DateTime.MinValue means that no schedule time is set; HasSchedule relies on that
            // value.
            get { return this.scheduleTime; }
            set
            {
                if (this.scheduleTime != value)
                {
                    this.scheduleTime = value;
                    OnPropertyChanged("ScheduleTime");
                }
            }
        }

        /// <summary>
        /// スケジュール予約日付（0: なし）
        /// </summary>
        public int ScheduleDay
        {
            // Zero means that no schedule day is set, and HasSchedule also relies on it.
            get { return this.scheduleDay; }
            set
            {
                if (this.scheduleDay != value)
                {
                    this.scheduleDay = value;
                    OnPropertyChanged("ScheduleDay");
                }
            }
        }

        /// <summary>
        /// 自動取得区分
        /// </summary>
        public bool AutoDownload
        {
            get { return this.autoDownload; }
            set
            {
                // This flag also decides whether ValidateDownloadStartTime checks the start time
                // at all.
                if (this.autoDownload != value)
                {
                    this.autoDownload = value;
                    OnPropertyChanged("AutoDownload");
                }
            }
        }

        /// <summary>
        /// 自動取得の開始
        /// </summary>
        [CustomValidation(typeof(SystemSettingViewModel), "ValidateDownloadStartTime", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SystemSettingViewModel_DownloadStartTime_ErrorMessage")]
        public DateTime DownloadStartTime
        {
            get
            {
                return this.downloadStartTime;
            }
            set
            {
                // Only the time of day matters. Dirty and RegisterProperties format the value as
                // hours and minutes, and the validator compares it with the schedule time in the
                // same form.
                if (this.downloadStartTime != value)
                {
                    this.downloadStartTime = value;
                    OnPropertyChanged("DownloadStartTime");
                }
            }
        }

        /// <summary>
        /// データ格納先
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SystemSettingViewModel_DataDirectory_ErrorMessage")]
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
                    // The field must be set before LoadGroupDefinition, which reads it, and before
                    // the notification, so the group definition is already reloaded when
                    // validation or listeners react. InitializeFields writes the field directly,
                    // so no group load happens during construction.
                    this.dataDirectory = value;
                    LoadGroupDefinition(); // グループ定義の検証を行うため、先にLoadDefinition()
                    OnPropertyChanged("DataDirectory");
                }
            }
        }

        /// <summary>
        /// 帳票格納先
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SystemSettingViewModel_ReportDirectory_ErrorMessage")]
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
                    // No side effects here; the folder is only created when Register calls
                    // CreateUseDirectory.
                    this.reportDirectory = value;
                    OnPropertyChanged("ReportDirectory");
                }
            }
        }

        /// <summary>
        /// 更新状態。
        /// </summary>
        public bool Dirty
        {
            get
            {
                // システム情報を比較
                var systemCategory = baseSetting.SystemType.Category(); // New時は無視する値を格納しておく
                var systemModelNo = baseSetting.ServerNo;
                var systemModelServerType = baseSetting.ServerType;
                var ipAddress = baseSetting.Address;
                var downloadStartTime = baseSetting.DownloadStartTime;

                // 通貨情報を比較
                var primaryCurrency = baseSetting.Currncy.PrimaryCurrency;
                var auxiliaryCurrnecyUnit = baseSetting.Currncy.AuxiliaryCurrencyUnit;

                // 年月書式情報を比較
                var topWeekday = baseSetting.Calendar.TopWeekday;
                var topMonth = baseSetting.Calendar.TopMonth;
                var dateFormat = baseSetting.Calendar.DateFormat;

                if (IsNew)
                {
                    // The equipment XML is read again on every read of Dirty for a new setting,
                    // and the first model of the first controller supplies the default system
                    // values.
                    var controller = GetDefaultController();
                    var controllerModel = controller.Models.First();
                    systemCategory = controllerModel.SystemType.Category();
                    systemModelNo = controllerModel.No;
                    systemModelServerType = controllerModel.ServerType;
                    ipAddress = GetDefaultIPAddress(controllerModel.SystemType, controllerModel.ServerType);
                    // DateTime.MinValue formats as "00:00", which matches an unparsable or missing
                    // start time that InitializeFields turned into MinValue.
                    downloadStartTime = DateTime.MinValue.ToString("HH:mm");
                    primaryCurrency = DomainContext.DefaultSetting.Currency;
                    auxiliaryCurrnecyUnit = DomainContext.DefaultSetting.AuxiliaryCurrencyUnit;
                    topWeekday = DomainContext.DefaultSetting.TopWeekday;
                    topMonth = DomainContext.DefaultSetting.TopMonth;
                    dateFormat = DomainContext.DefaultSetting.DateFormatType;
                }

                // The result is true as soon as any single field differs from its reference value.
                // The schedule time and day, the unit prices and the group names are not part of
                // this comparison. The download start time is compared as "HH:mm" text, so seconds
                // and the date are ignored.
                return
                    baseSetting.Name != this.systemName ||
                    (int)systemCategory != SystemCategory ||
                    systemModelNo != this.systemModel.No ||
                    systemModelServerType != this.systemModel.ServerType ||
                    ipAddress != this.ipAddress ||
                    baseSetting.AutoDownload != this.autoDownload ||
                    downloadStartTime != this.downloadStartTime.ToString("HH:mm") ||
                    baseSetting.DataDirectory != this.dataDirectory ||
                    baseSetting.ReportDirectory != this.reportDirectory ||
                    baseSetting.ListReport.OperationTime != this.listOperationTime ||
                    baseSetting.ListReport.ElectricEnergy != this.listElectricEnergy ||
                    baseSetting.ListReport.ChargeAmount != this.listChargeAmount ||
                    baseSetting.ListReport.IncludingTax != this.listIncludingTax ||
                    baseSetting.ListReport.InTimeView != this.listInTimeView ||
                    baseSetting.ListReport.OutTimeView != this.listOutTimeView ||
                    baseSetting.Summary1Report.OperationTime != this.summary1OperationTime ||
                    baseSetting.Summary1Report.ElectricEnergy != this.summary1ElectricEnergy ||
                    baseSetting.Summary1Report.ChargeAmount != this.summary1ChargeAmount ||
                    baseSetting.Summary1Report.IncludingTax != this.summary1IncludingTax ||
                    baseSetting.Summary1Report.InTimeView != this.summary1InTimeView ||
                    baseSetting.Summary1Report.OutTimeView != this.summary1OutTimeView ||
                    baseSetting.Summary1Classification.GroupKey1 != (ClassificationType)this.summary1GroupKey1 ||
                    baseSetting.Summary1Classification.GroupKey2 != (ClassificationType)this.summary1GroupKey2 ||
                    baseSetting.Summary2Report.OperationTime != this.summary2OperationTime ||
                    baseSetting.Summary2Report.ElectricEnergy != this.summary2ElectricEnergy ||
                    baseSetting.Summary2Report.ChargeAmount != this.summary2ChargeAmount ||
                    baseSetting.Summary2Report.IncludingTax != this.summary2IncludingTax ||
                    baseSetting.Summary2Report.InTimeView != this.summary2InTimeView ||
                    baseSetting.Summary2Report.OutTimeView != this.summary2OutTimeView ||
                    baseSetting.Summary2Classification.GroupKey1 != (ClassificationType)this.summary2GroupKey1 ||
                    baseSetting.Summary2Classification.GroupKey2 != (ClassificationType)this.summary2GroupKey2 ||
                    primaryCurrency != this.primaryCurrency ||
                    auxiliaryCurrnecyUnit != this.auxiliaryCurrencyUnit ||
                    baseSetting.Currncy.TaxRate != this.taxRate ||
                    baseSetting.Divide.Result != (DivideResult)this.divideResult ||
                    baseSetting.Divide.Method != (DivideMethod)this.divideMethod ||
                    baseSetting.Divide.PowerMeter != (PowerMeterCalculation)this.powerMeter ||
                    topWeekday != (DayOfWeek)this.topWeekday ||
                    topMonth != this.topMonth ||
                    dateFormat != (DateFormatType)this.dateFormatType;
            }
        }

        /// <summary>
        /// スケジュールの通信を有効にしているか。
        /// </summary>
        public bool HasSchedule
        {
            // The result is true only while the current address equals the address recorded at
            // load or by SetSchedule, and both the time and the day are set. For example, after
            // SetSchedule("02:00", 15) it is true, and it becomes false once the address is
            // edited.
            get { return connectedIpAddress == ipAddress && scheduleTime != DateTime.MinValue && scheduleDay != 0; }
        }

        // リスト設定ビューで追加されおり、値変更が意図したとおりにできなかったため、
        // GetoveriitでBooleanを変化させるデータを一度プロパティで受け取るように変更した。
        #region 一覧帳票のCheckBoxの値取得・格納用プロパティ：ListOperationTime, ListElectricEnergy, ListChargeAmount, ListIncludingTax, ListInTimeView, ListOutTimeView
        /// <summary>
        /// 一覧帳票の稼働時間プロパティの振る舞いを定義します。
        /// </summary>
        public bool ListOperationTime
        {
            get { return this.listOperationTime; }
            set
            {
                // The list report and summary report check boxes all follow this pattern: store
                // the value, then notify. Dirty and RegisterProperties read the fields directly.
                if (this.listOperationTime != value)
                {
                    this.listOperationTime = value;
                    OnPropertyChanged("ListOperationTime");
                }
            }
        }

        /// <summary>
        /// 一覧帳票の電力量プロパティの振る舞いを定義します。
        /// </summary>
        public bool ListElectricEnergy
        {
            get { return this.listElectricEnergy; }
            set
            {
                if (this.listElectricEnergy != value)
                {
                    this.listElectricEnergy = value;
                    OnPropertyChanged("ListElectricEnergy");
                }
            }
        }

        /// <summary>
        /// 一覧帳票の金額プロパティの振る舞いを定義します。
        /// </summary>
        public bool ListChargeAmount
        {
            get { return this.listChargeAmount; }
            set
            {
                if (this.listChargeAmount != value)
                {
                    this.listChargeAmount = value;
                    OnPropertyChanged("ListChargeAmount");
                }
            }
        }

        /// <summary>
        /// 一覧帳票の消費税プロパティの振る舞いを定義します。
        /// </summary>
        public bool ListIncludingTax
        {
            get { return this.listIncludingTax; }
            set
            {
                if (this.listIncludingTax != value)
                {
                    this.listIncludingTax = value;
                    OnPropertyChanged("ListIncludingTax");
                }
            }
        }

        /// <summary>
        /// 一覧帳票の入館時間帯集計プロパティの振る舞いを定義します。
        /// </summary>
        public bool ListInTimeView
        {
            get { return this.listInTimeView; }
            set
            {
                if (this.listInTimeView != value)
                {
                    this.listInTimeView = value;
                    OnPropertyChanged("ListInTimeView");
                }
            }
        }

        /// <summary>
        /// 一覧帳票の退館時間帯集計プロパティの振る舞いを定義します。
        /// </summary>
        public bool ListOutTimeView
        {
            get { return this.listOutTimeView; }
            set
            {
                if (this.listOutTimeView != value)
                {
                    this.listOutTimeView = value;
                    OnPropertyChanged("ListOutTimeView");
                }
            }
        }
        #endregion

        #region 集計帳票１のCheckBoxの値取得・格納用プロパティ：Summary1OperationTime, Summary1ElectricEnergy, Summary1ChargeAmount, Summary1IncludingTax, Summary1InTimeView, Summary1OutTimeView
        /// <summary>
        /// 集計帳票１の稼働時間プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary1OperationTime
        {
            get { return this.summary1OperationTime; }
            set
            {
                if (this.summary1OperationTime != value)
                {
                    this.summary1OperationTime = value;
                    OnPropertyChanged("Summary1OperationTime");
                }
            }
        }

        /// <summary>
        /// 集計帳票１の電力量プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary1ElectricEnergy
        {
            get { return this.summary1ElectricEnergy; }
            set
            {
                if (this.summary1ElectricEnergy != value)
                {
                    this.summary1ElectricEnergy = value;
                    OnPropertyChanged("Summary1ElectricEnergy");
                }
            }
        }

        /// <summary>
        /// 集計帳票１の金額プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary1ChargeAmount
        {
            get { return this.summary1ChargeAmount; }
            set
            {
                if (this.summary1ChargeAmount != value)
                {
                    this.summary1ChargeAmount = value;
                    OnPropertyChanged("Summary1ChargeAmount");
                }
            }
        }

        /// <summary>
        /// 集計帳票１の消費税プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary1IncludingTax
        {
            get { return this.summary1IncludingTax; }
            set
            {
                if (this.summary1IncludingTax != value)
                {
                    this.summary1IncludingTax = value;
                    OnPropertyChanged("Summary1IncludingTax");
                }
            }
        }

        /// <summary>
        /// 集計帳票１の入館時間帯集計プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary1InTimeView
        {
            get { return this.summary1InTimeView; }
            set
            {
                if (this.summary1InTimeView != value)
                {
                    this.summary1InTimeView = value;
                    OnPropertyChanged("Summary1InTimeView");
                }
            }
        }

        /// <summary>
        /// 集計帳票１の退館時間帯集計プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary1OutTimeView
        {
            get { return this.summary1OutTimeView; }
            set
            {
                if (this.summary1OutTimeView != value)
                {
                    this.summary1OutTimeView = value;
                    OnPropertyChanged("Summary1OutTimeView");
                }
            }
        }

        /// <summary>
        /// 集計帳票1で利用する分類1用選択コンボボックスにバインドするプロパティ値格納用フィールドのプロパティ
        /// </summary>
        public int Summary1GroupKey1
        {
            get { return this.summary1GroupKey1; }
            set
            {
                if (this.summary1GroupKey1 != value)
                {
                    // The field is stored before UpdateGroupKey2 runs, so the adjustment compares
                    // the new first key with the current second key.
                    this.summary1GroupKey1 = value;
                    // If the second key now equals the first, it is lowered by one. For example,
                    // with both keys at 3 the second key becomes 2.
                    UpdateGroupKey2(1);
                    OnPropertyChanged("Summary1GroupKey1");
                }
            }
        }

        /// <summary>
        /// 集計帳票1で利用する分類2用選択コンボボックスにバインドするプロパティ値格納用フィールドのプロパティ
        /// </summary>
        public int Summary1GroupKey2
        {
            get { return this.summary1GroupKey2; }
            set
            {
                if (this.summary1GroupKey2 != value)
                {
                    this.summary1GroupKey2 = value;
                    // Setting the second key does not adjust the first key, so only a change of
                    // the first key keeps the two keys apart.
                    OnPropertyChanged("Summary1GroupKey2");
                }
            }
        }
        #endregion

        #region 集計帳票２のCheckBoxの値取得・格納用プロパティ：Summary2OperationTime, Summary2ElectricEnergy, Summary2ChargeAmount, Summary2IncludingTax, Summary2InTimeView, Summary2OutTimeView
        /// <summary>
        /// 集計帳票２の稼働時間プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary2OperationTime
        {
            get { return this.summary2OperationTime; }
            set
            {
                if (this.summary2OperationTime != value)
                {
                    this.summary2OperationTime = value;
                    OnPropertyChanged("Summary2OperationTime");
                }
            }
        }

        /// <summary>
        /// 集計帳票２の電力量プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary2ElectricEnergy
        {
            get { return this.summary2ElectricEnergy; }
            set
            {
                if (this.summary2ElectricEnergy != value)
                {
                    this.summary2ElectricEnergy = value;
                    OnPropertyChanged("Summary2ElectricEnergy");
                }
            }
        }

        /// <summary>
        /// 集計帳票２の金額プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary2ChargeAmount
        {
            get { return this.summary2ChargeAmount; }
            set
            {
                if (this.summary2ChargeAmount != value)
                {
                    this.summary2ChargeAmount = value;
                    OnPropertyChanged("Summary2ChargeAmount");
                }
            }
        }

        /// <summary>
        /// 集計帳票２の消費税プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary2IncludingTax
        {
            get { return this.summary2IncludingTax; }
            set
            {
                if (this.summary2IncludingTax != value)
                {
                    this.summary2IncludingTax = value;
                    OnPropertyChanged("Summary2IncludingTax");
                }
            }
        }

        /// <summary>
        /// 集計帳票２の入館時間帯集計プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary2InTimeView
        {
            get { return this.summary2InTimeView; }
            set
            {
                if (this.summary2InTimeView != value)
                {
                    this.summary2InTimeView = value;
                    OnPropertyChanged("Summary2InTimeView");
                }
            }
        }

        /// <summary>
        /// 集計帳票２の退館時間帯集計プロパティの振る舞いを定義します。
        /// </summary>
        public bool Summary2OutTimeView
        {
            get { return this.summary2OutTimeView; }
            set
            {
                if (this.summary2OutTimeView != value)
                {
                    this.summary2OutTimeView = value;
                    OnPropertyChanged("Summary2OutTimeView");
                }
            }
        }

        /// <summary>
        /// 集計帳票2で利用する分類1用選択コンボボックスにバインドするプロパティ値格納用フィールドのプロパティ
        /// </summary>
        public int Summary2GroupKey1
        {
            get { return this.summary2GroupKey1; }
            set
            {
                if (this.summary2GroupKey1 != value)
                {
                    // Same rule as Summary1GroupKey1: a second key equal to the new first key is
                    // lowered by one.
                    this.summary2GroupKey1 = value;
                    UpdateGroupKey2(2);
                    OnPropertyChanged("Summary2GroupKey1");
                }
            }
        }

        /// <summary>
        /// 集計帳票2で利用する分類2用選択コンボボックスにバインドするプロパティ値格納用フィールドのプロパティ
        /// </summary>
        public int Summary2GroupKey2
        {
            get { return this.summary2GroupKey2; }
            set
            {
                if (this.summary2GroupKey2 != value)
                {
                    this.summary2GroupKey2 = value;
                    OnPropertyChanged("Summary2GroupKey2");
                }
            }
        }
        #endregion

        // 通貨情報
        #region 1次通貨単位、補助単位、消費税
        /// <summary>
        /// 1次通過の単位設定プロパティの振る舞いを定義します。
        /// </summary>
        [CustomValidation(typeof(SystemSettingViewModel), "ValidatePrimaryCurrency", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SystemSettingViewModel_PrimaryCurrency_Prohibited_ErrorMessage")]
        [Required(ErrorMessageResourceType= typeof(Resources), ErrorMessageResourceName= "SystemSettingViewModel_PrimaryCurrency_ErrorMessage")]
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
                    // The value is stored untrimmed. The Required and ValidatePrimaryCurrency
                    // attributes check it only when validation runs.
                    this.primaryCurrency = value;
                    OnPropertyChanged("PrimaryCurrency");
                }
            }
        }

        /// <summary>
        /// 補助単位倍数指定コンボボックスにバインドするプロパティ値格納用フィールドのプロパティ
        /// </summary>
        public int AuxiliaryCurrencyUnit
        {
            get { return this.auxiliaryCurrencyUnit; }
            set
            {
                if (this.auxiliaryCurrencyUnit != value)
                {
                    // A new setting starts from DomainContext.DefaultSetting for this value, and
                    // Dirty uses the same default when comparing.
                    this.auxiliaryCurrencyUnit = value;
                    OnPropertyChanged("AuxiliaryCurrencyUnit");
                }
            }
        }

        /// <summary>
        /// 消費税率プロパティの振る舞いを定義します。
        /// </summary>
        public float TaxRate
        {
            get { return this.taxRate; }
            set
            {
                // The float is compared exactly, so only a value that differs in any bit counts as
                // a change, both here and in Dirty.
                if (this.taxRate != value)
                {
                    this.taxRate = value;
                    OnPropertyChanged("TaxRate");
                }
            }
        }
        #endregion

        // 区分設定
        #region 区分結果、算出方法、電力計算
        /// <summary>
        /// 区分結果
        /// </summary>
        public int DivideResult
        {
            get { return this.divideResult; }
            set
            {
                if (this.divideResult != value)
                {
                    // The field is set first, then all four group keys go back to the defaults of
                    // a fresh SystemSetting before listeners hear about the new result.
                    this.divideResult = value;
                    ResetGroupKey();
                    // When the result is Post, the power meter calculation is forced to None.
                    // Going through the property raises a PowerMeter notification before the
                    // DivideResult notification.
                    if (divideResult == (int)Preferences.DivideResult.Post)
                    {
                        this.PowerMeter = (int)PowerMeterCalculation.None;
                    }
                    OnPropertyChanged("DivideResult");
                }
            }
        }

        /// <summary>
        /// 稼働時間の算出方法
        /// </summary>
        public int DivideMethod
        {
            get { return this.divideMethod; }
            set
            {
                if (this.divideMethod != value)
                {
                    // The value is stored as an int and is cast to DivideMethod without a range
                    // check in RegisterProperties.
                    this.divideMethod = value;
                    OnPropertyChanged("DivideMethod");
                }
            }
        }

        /// <summary>
        /// 電力計算
        /// </summary>
        public int PowerMeter
        {
            get { return this.powerMeter; }
            set
            {
                if (this.powerMeter != value)
                {
                    // DivideResult can also set this property, so a PowerMeter notification may
                    // come before the DivideResult notification.
                    this.powerMeter = value;
                    OnPropertyChanged("PowerMeter");
                }
            }
        }
        #endregion

        // 年月表示情報
        #region トップウィークデー、トップマンス、年月表示形式選択コンボボックス
        /// <summary>
        /// トップウィークデー開始情報コンボボックスにバインドするプロパティ値格納用フィールドのプロパティ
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
                    // The int is cast to DayOfWeek when registered and compared. SetCalendar can
                    // also set it, but only for a new setting.
                    this.topWeekday = value;
                    OnPropertyChanged("TopWeekday");
                }
            }
        }

        /// <summary>
        /// トップマンス開始情報コンボボックスにバインドするプロパティ値格納用フィールドのプロパティ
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
                    // A new setting starts from DomainContext.DefaultSetting.TopMonth. The value
                    // is stored unchanged, without a cast.
                    this.topMonth = value;
                    OnPropertyChanged("TopMonth");
                }
            }
        }

        /// <summary>
        /// 年月表示形式にバインドするプロパティ値格納用フィールドのプロパティ
        /// </summary>
        public int DateFormatType
        {
            get { return this.dateFormatType; }
            set
            {
                if (this.dateFormatType != value)
                {
                    // The int is cast to DateFormatType without a range check when registered and
                    // compared.
                    this.dateFormatType = value;
                    OnPropertyChanged("DateFormatType");
                }
            }
        }
        #endregion

        /// <summary>
        /// 単価設定。
        /// </summary>
        public ObservableCollection<ChargingUnitPriceViewModel> UnitPrices
        {
            // The same collection instance is kept across Update: InitializeFields clears and
            // refills it rather than replacing it, so bound controls keep working with it.
            get { return unitPrices; }
        }

        /// <summary>
        /// グループ設定名称
        /// </summary>
        public GroupNameViewModel Group
        {
            // InitializeFields creates a new instance on each call, including from Update, and
            // raises no "Group" notification when it does.
            get { return group; }
        }

        /// <summary>
        /// 管理ID。
        /// </summary>
        public string Guid
        {
            // This value comes straight from the model and is not copied into a field, so it is
            // never edited here.
            get { return baseSetting.Guid; }
        }

        /// <summary>
        /// 新規作成モードか。
        /// </summary>
        public bool IsNew
        {
            // Membership is checked on every read, so the value turns false once Register adds the
            // model and true again after Delete removes it. What counts as a match depends on the
            // equality used by the settings list.
            get { return !(DomainContext.Parameter.SystemSettings.Contains(baseSetting)); }
        }

        /// <summary>
        /// 単価変更を通知される。
        /// </summary>
        /// <param name="sender">単価</param>
        /// <param name="e">イベント パラメーター</param>
        private void UnitPrice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The child's property name is forwarded unchanged, so a change inside any unit price
            // appears to listeners as a change of a property with that name on this view model.
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// グループ名称の変更を通知される。
        /// </summary>
        /// <param name="sender">グループ名称</param>
        /// <param name="e">イベント パラメーター</param>
        private void GroupName_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Group name changes are forwarded the same way, using the name reported by the group
            // object.
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// 各要素の初期化処理を行います。
        /// </summary>
        private void InitializeFields()
        {
            systemName = baseSetting.Name;

            // Fields are written directly rather than through the properties, so no notifications
            // are raised and no setter side effects run during construction or Update.
            if (IsNew)
            {
                var controller = GetDefaultController();
                var controllerModel = controller.Models.First();

                // For a new setting, the category, model key and address come from the first model
                // of the first controller in the equipment XML.
                systemCategory = controllerModel.SystemType.Category().ToInt();
                systemModel = new ModelKey(controllerModel.No, controllerModel.SystemType, controllerModel.ServerType);

                ipAddress = GetDefaultIPAddress(controllerModel.SystemType, controllerModel.ServerType);

                var provisoner = new SystemSettingProvisioner();
                // The new model is passed to the provisioner before the remaining fields are read
                // from it, so anything it sets on the model is picked up by the reads below.
                provisoner.Provide(baseSetting);
            }
            else
            {
                // A registered setting uses its stored type, server number, server type and
                // address as they are.
                systemCategory = (int)baseSetting.SystemType.Category();
                systemModel = new ModelKey(baseSetting.ServerNo, baseSetting.SystemType, baseSetting.ServerType);
                ipAddress = baseSetting.Address;
            }

            // If parsing fails, the field keeps its previous value. At construction that is
            // MinValue, meaning no schedule time; on Update it is whatever was there before. A
            // text such as "02:00" parses to that time on the current date, and only the time is
            // used later.
            if (DateTime.TryParse(baseSetting.ScheduleTime, out var scheduleTime))
            {
                this.scheduleTime = scheduleTime;
            }
            this.scheduleDay = baseSetting.ScheduleDay;

            this.autoDownload = baseSetting.AutoDownload;
            // Unlike the schedule time, an unparsable start time always falls back to MinValue,
            // which Dirty formats as "00:00".
            if (DateTime.TryParse(baseSetting.DownloadStartTime, out var downloadStartTime))
            {
                this.downloadStartTime = downloadStartTime;
            }
            else
            {
                this.downloadStartTime = DateTime.MinValue;
            }

            // Assigning the fields directly skips the DataDirectory setter, so no group definition
            // is loaded here; the group object is built from the model further down.
            this.dataDirectory = baseSetting.DataDirectory;
            this.reportDirectory = baseSetting.ReportDirectory;

            this.listOperationTime = baseSetting.ListReport.OperationTime;
            this.listElectricEnergy = baseSetting.ListReport.ElectricEnergy;
            this.listChargeAmount = baseSetting.ListReport.ChargeAmount;
            this.listIncludingTax = baseSetting.ListReport.IncludingTax;
            this.listInTimeView = baseSetting.ListReport.InTimeView;
            this.listOutTimeView = baseSetting.ListReport.OutTimeView;

            this.summary1OperationTime = baseSetting.Summary1Report.OperationTime;
            this.summary1ElectricEnergy = baseSetting.Summary1Report.ElectricEnergy;
            this.summary1ChargeAmount = baseSetting.Summary1Report.ChargeAmount;
            this.summary1IncludingTax = baseSetting.Summary1Report.IncludingTax;
            this.summary1InTimeView = baseSetting.Summary1Report.InTimeView;
            this.summary1OutTimeView = baseSetting.Summary1Report.OutTimeView;
            // Classification keys are copied as ints without the UpdateGroupKey2 adjustment, so
            // two equal stored keys stay equal until the first key is edited.
            this.summary1GroupKey1 = (int)baseSetting.Summary1Classification.GroupKey1;
            this.summary1GroupKey2 = (int)baseSetting.Summary1Classification.GroupKey2;

            this.summary2OperationTime = baseSetting.Summary2Report.OperationTime;
            this.summary2ElectricEnergy = baseSetting.Summary2Report.ElectricEnergy;
            this.summary2ChargeAmount = baseSetting.Summary2Report.ChargeAmount;
            this.summary2IncludingTax = baseSetting.Summary2Report.IncludingTax;
            this.summary2InTimeView = baseSetting.Summary2Report.InTimeView;
            this.summary2OutTimeView = baseSetting.Summary2Report.OutTimeView;
            this.summary2GroupKey1 = (int)baseSetting.Summary2Classification.GroupKey1;
            this.summary2GroupKey2 = (int)baseSetting.Summary2Classification.GroupKey2;

            // 新規作成時はデフォルト値を利用する
            this.primaryCurrency = IsNew ? DomainContext.DefaultSetting.Currency : baseSetting.Currncy.PrimaryCurrency;
            this.auxiliaryCurrencyUnit = IsNew ? DomainContext.DefaultSetting.AuxiliaryCurrencyUnit : baseSetting.Currncy.AuxiliaryCurrencyUnit;
            this.taxRate = baseSetting.Currncy.TaxRate;

            this.divideResult = (int)baseSetting.Divide.Result;
            this.divideMethod = (int)baseSetting.Divide.Method;
            this.powerMeter = (int)baseSetting.Divide.PowerMeter;

            // The calendar values follow the same rule: defaults for a new setting, stored values
            // for a registered one.
            this.topWeekday = (int)(IsNew ? DomainContext.DefaultSetting.TopWeekday : baseSetting.Calendar.TopWeekday);
            this.topMonth = IsNew ? DomainContext.DefaultSetting.TopMonth : baseSetting.Calendar.TopMonth;
            this.dateFormatType = (int)(IsNew ? DomainContext.DefaultSetting.DateFormatType : baseSetting.Calendar.DateFormat);

            // 単価設定情報
            if (unitPrices == null)
            {
                unitPrices = new ObservableCollection<ChargingUnitPriceViewModel>();
            }
            else
            {
                // Clear empties the existing collection rather than replacing it.
                unitPrices.Clear();
            }

            // Each charge amount gets its own view model, and each one forwards its notifications
            // through UnitPrice_PropertyChanged.
            foreach (var chargeAmount in baseSetting.ChargeAmounts)
            {
                var unitPrice = new ChargingUnitPriceViewModel(chargeAmount);
                unitPrice.PropertyChanged += UnitPrice_PropertyChanged;
                unitPrices.Add(unitPrice);
            }

            group = new GroupNameViewModel(baseSetting);
            // The group object is created from the model and its notifications are forwarded
            // through GroupName_PropertyChanged.
            group.PropertyChanged += GroupName_PropertyChanged;

            // The address just loaded counts as the connected one, so right after loading
            // HasSchedule depends only on the schedule time and day.
            this.connectedIpAddress = this.ipAddress;
        }

        /// <summary>
        /// 既定のコントローラーを取得します。
        /// </summary>
        /// <returns></returns>
        private Controller GetDefaultController()
        {
            // The equipment XML is read again on each call. An empty controller list, or a
            // controller without models at the callers, makes First throw.
            var xml = new EquipmentSerializer();
            var equipment = xml.Read();

            return equipment.Controllers.First();
        }

        /// <summary>
        /// システム種類と設備名から設定のIPアドレスを取得する。
        /// </summary>
        /// <returns>IPアドレス。</returns>
        private string GetDefaultIPAddress(SystemTypes systemType, ServerTypes serverType)
        {
            // The profile is read only once per instance and then reused by later calls.
            if (bmsCollection == null)
            {
                var xml = new BmsSerializer();
                bmsCollection = xml.Read();
            }

            if (bmsCollection == null)
            {
                // A null result throws and is not cached, so the next call tries to read the
                // profile again.
                throw new InvalidOperationException("ビルマネジメントシステムが読み込まれていません。");
            }

            return bmsCollection.GetEntity(systemType, serverType)
                .Maybe(bms => bms.DefaultIpAddress, "");
        }

        /// <summary>
        /// 設定情報に登録する。
        /// </summary>
        public void Register()
        {
            // The model is added before its properties are written. This is the same object that
            // RegisterProperties updates, and IsNew is false from here on.
            if ((IsNew))
            {
                DomainContext.Parameter.SystemSettings.Add(baseSetting);
            }

            // Writing the fields into the model must come before the folders are created, but
            // CreateUseDirectory reads this view model's fields and not the model.
            RegisterProperties();

            CreateUseDirectory();
        }

        /// <summary>
        /// プロパティの値を設定情報のプロパティに登録する。
        /// </summary>
        private void RegisterProperties()
        {
            baseSetting.Name = this.systemName;
            baseSetting.SystemType = this.systemModel.SystemType;
            baseSetting.ServerNo = this.systemModel.No;
            baseSetting.ServerType = this.systemModel.ServerType;
            baseSetting.Address = this.ipAddress;
            // The time is written with a literal colon. For example, 2:05 is stored as "02:05",
            // and MinValue is stored as "00:00".
            baseSetting.ScheduleTime = this.scheduleTime.ToString(@"HH\:mm");
            baseSetting.ScheduleDay = this.scheduleDay;
            baseSetting.AutoDownload = this.autoDownload;
            baseSetting.DownloadStartTime = this.downloadStartTime.ToString(@"HH\:mm");
            baseSetting.DataDirectory = this.dataDirectory;
            baseSetting.ReportDirectory = this.reportDirectory;

            baseSetting.ListReport.OperationTime = this.listOperationTime;
            baseSetting.ListReport.ElectricEnergy = this.listElectricEnergy;
            baseSetting.ListReport.ChargeAmount = this.listChargeAmount;
            baseSetting.ListReport.IncludingTax = this.listIncludingTax;
            baseSetting.ListReport.InTimeView = this.listInTimeView;
            baseSetting.ListReport.OutTimeView = this.listOutTimeView;

            baseSetting.Summary1Report.OperationTime = this.summary1OperationTime;
            baseSetting.Summary1Report.ElectricEnergy = this.summary1ElectricEnergy;
            baseSetting.Summary1Report.ChargeAmount = this.summary1ChargeAmount;
            baseSetting.Summary1Report.IncludingTax = this.summary1IncludingTax;
            baseSetting.Summary1Report.InTimeView = this.summary1InTimeView;
            baseSetting.Summary1Report.OutTimeView = this.summary1OutTimeView;
            // The int keys are cast to ClassificationType without any range check.
            baseSetting.Summary1Classification.GroupKey1 = (ClassificationType)this.summary1GroupKey1;
            baseSetting.Summary1Classification.GroupKey2 = (ClassificationType)this.summary1GroupKey2;

            baseSetting.Summary2Report.OperationTime = this.summary2OperationTime;
            baseSetting.Summary2Report.ElectricEnergy = this.summary2ElectricEnergy;
            baseSetting.Summary2Report.ChargeAmount = this.summary2ChargeAmount;
            baseSetting.Summary2Report.IncludingTax = this.summary2IncludingTax;
            baseSetting.Summary2Report.InTimeView = this.summary2InTimeView;
            baseSetting.Summary2Report.OutTimeView = this.summary2OutTimeView;
            baseSetting.Summary2Classification.GroupKey1 = (ClassificationType)this.summary2GroupKey1;
            baseSetting.Summary2Classification.GroupKey2 = (ClassificationType)this.summary2GroupKey2;

            // 通貨情報
            baseSetting.Currncy.PrimaryCurrency = this.primaryCurrency;
            baseSetting.Currncy.AuxiliaryCurrencyUnit = this.auxiliaryCurrencyUnit;
            baseSetting.Currncy.TaxRate = this.taxRate;

            // 区分設定
            baseSetting.Divide.Result = (DivideResult)this.divideResult;
            baseSetting.Divide.Method = (DivideMethod)this.divideMethod;
            baseSetting.Divide.PowerMeter = (PowerMeterCalculation)this.powerMeter;

            // 年月表示情報
            baseSetting.Calendar.TopWeekday = (DayOfWeek)this.topWeekday;
            baseSetting.Calendar.TopMonth = this.topMonth;
            baseSetting.Calendar.DateFormat = (DateFormatType)this.dateFormatType;

            // The unit prices and the group are written by their own view models after the main
            // fields, so their edits reach the model only through Register.
            foreach (var unitPrice in unitPrices)
            {
                unitPrice.Register();
            }
            group.Register();
        }

        /// <summary>
        /// 格納フォルダーを作成する。
        /// </summary>
        private void CreateUseDirectory()
        {
            var directory = new DownloadInitializer();
            // Both folders are passed to the same initializer, which gets false for the data
            // folder and true for the report folder.
            directory.Initialize(dataDirectory, false);
            directory.Initialize(reportDirectory, true);
        }

        /// <summary>
        /// 設定情報から削除する。
        /// </summary>
        public void Delete()
        {
            var parameter = DomainContext.Parameter;
            // Only the list membership changes. The fields stay as they are, and IsNew becomes
            // true afterwards, so a later Register would add the model again.
            parameter.SystemSettings.Remove(baseSetting);
        }

        /// <summary>
        /// 設定情報から値を更新する。
        /// </summary>
        public void Update()
        {
            // Every unregistered edit is dropped by reloading from the model. Fields are assigned
            // directly, so no property notifications are raised for the reloaded values.
            InitializeFields();
        }

        /// <summary>
        /// システム設定のIPアドレスで通信スケジュールを設定する
        /// </summary>
        /// <param name="time">時刻</param>
        /// <param name="day">日付</param>
        public void SetSchedule(string time, int day)
        {
            // The current address is recorded as the connected one, so HasSchedule can become
            // true. "IpAddress" is raised so that bound views refresh.
            connectedIpAddress = ipAddress;
            OnPropertyChanged("IpAddress");

            // The time is parsed with the invariant culture, and DateTime.Parse throws
            // FormatException on text it cannot read. The day is stored exactly as given.
            ScheduleTime = DateTime.Parse(time, CultureInfo.InvariantCulture);
            ScheduleDay = day;

            var downloadSpecification = new DownloadSpecification();
            // The current start time and the new schedule time are checked together as "HH:mm"
            // strings. Only a combination that DownloadSpecification rejects replaces the start
            // time with the value from GetInitialDownloadTime.
            if (downloadSpecification.IsProhibited(DownloadStartTime.ToString(@"HH\:mm"), time))
            {
                // 取得予定時刻を一時間前に設定する。
                DownloadStartTime = DateTime.Parse(downloadSpecification.GetInitialDownloadTime(time));
            }
        }

        /// <summary>
        /// 年月表示形式のセット
        /// </summary>
        /// <param name="format">年月表示形式</param>
        /// <param name="topWeekday">取込対象日</param>
        public void SetCalendar(DateFormatType format, DayOfWeek topWeekday)
        {
            // 既存システムの年月表示形式は上書きしない
            if (IsNew && format != Preferences.DateFormatType.None)
            {
                // Both values go through the properties, so notifications are raised. A registered
                // setting, or a format of None, leaves the calendar unchanged.
                this.DateFormatType = format.ToInt();
                this.TopWeekday = topWeekday.ToInt();
            }
        }
        
        /// <summary>
        /// グループ設定を行う
        /// </summary>
        /// <param name="floorName">階層名</param>
        /// <param name="tenantName">テナント名</param>
        /// <param name="areaName">エリア名</param>
        public void SetGroupName(string floorName, string tenantName, string areaName)
        {
            // The names are handed to the group object, and "Group" is raised here as well as any
            // notifications the group forwards.
            group.SetName(floorName, tenantName, areaName);
            OnPropertyChanged("Group");
        }

        /// <summary>
        /// グループ名称情報を読み込む。
        /// </summary>
        private void LoadGroupDefinition()
        {
            // The current folder and model key are passed, so the group definition follows
            // whichever of the two was set last. group must already exist, which InitializeFields
            // ensures before any setter can reach this.
            group.LoadDefinition(dataDirectory, systemModel);
        }

        /// <summary>
        /// 帳票を保存できる状態か。
        /// </summary>
        /// <returns>保存できるならtrue。</returns>
        public bool IsReportStorable()
        {
            // The result is true only when both folder fields hold something other than null,
            // empty or whitespace. The folders are not checked on disk.
            return
                !string.IsNullOrWhiteSpace(dataDirectory) &&
                !string.IsNullOrWhiteSpace(reportDirectory);
        }

        /// <summary>
        /// 格納先のパスが既定値のときはシステム名に修正する。
        /// </summary>
        private void UpdateDirectoryPath()
        {
            // Both folders are set through their properties. The data folder therefore reloads the
            // group definition, and each one raises a notification if it changed.
            this.DataDirectory = GetSystemUsingDirectory(this.DataDirectory, this.SystemName);
            this.ReportDirectory = GetSystemUsingDirectory(this.ReportDirectory, this.SystemName);
        }

        /// <summary>
        /// 分類選択コンボボックスの内容を更新(若い番号は含まない)
        /// </summary>
        /// <param name="summaryNo">集計帳票の番号（1 or 2）</param>
        private void UpdateGroupKey2(int summaryNo)
        {
            if (summaryNo == 1)
            {
                // Only an exact match moves the second key. For example, first key 2 and second
                // key 2 give a second key of 1, and a first key of 0 gives -1.
                if (this.Summary1GroupKey1 == this.Summary1GroupKey2)
                {
                    this.Summary1GroupKey2 = this.Summary1GroupKey1 - 1;
                }
                return;
            }
            if (summaryNo == 2)
            {
                if (this.Summary2GroupKey1 == this.Summary2GroupKey2)
                {
                    this.Summary2GroupKey2 = this.Summary2GroupKey1 - 1;
                }
                return;
            }
        }

        /// <summary>
        /// 区分設定で専有部が含まれる設定のままになるバグをリセットする振る舞いを定義します。
        /// </summary>
        private void ResetGroupKey()
        {
            var defaultSetting = new SystemSetting();
            // Each first key is set before its second key, so any change UpdateGroupKey2 makes
            // along the way is overwritten by the default second key set next.
            this.Summary1GroupKey1 = (int)defaultSetting.Summary1Classification.GroupKey1;
            this.Summary1GroupKey2 = (int)defaultSetting.Summary1Classification.GroupKey2;
            this.Summary2GroupKey1 = (int)defaultSetting.Summary2Classification.GroupKey1;
            this.Summary2GroupKey2 = (int)defaultSetting.Summary2Classification.GroupKey2;
        }

        /// <summary>
        /// システムのデフォルトフォルダを取得する。
        /// </summary>
        /// <param name="baseDirectory">基礎フォルダ。</param>
        /// <param name="systemName">システム名。</param>
        /// <returns>システム名を含むフォルダへのパス。</returns>
        private static string GetSystemUsingDirectory(string baseDirectory, string systemName)
        {
            // A blank name clears the folder instead of building one.
            if (string.IsNullOrWhiteSpace(systemName))
            {
                return "";
            }

            string directory;
            if (!string.IsNullOrWhiteSpace(baseDirectory))
            {
                // The last part of the existing path is swapped for the system name. For example,
                // "C:\Data\OldName" with the name "Plant" becomes "C:\Data\Plant". A root such as
                // "C:\" has no parent, so it is kept and gives "C:\Plant".
                directory = Path.GetDirectoryName(baseDirectory) ?? baseDirectory;
            }
            else
            {
                // With no existing folder, the path is built under the application's local user
                // data path.
                directory = ApplicationUtility.GetLocalUsersDataPath();
            }

            return Path.Combine(directory, systemName);
        }

        /// <summary>
        /// システム名を検証する。
        /// </summary>
        /// <param name="systemName">システム名。</param>
        /// <param name="context">検証コンテキスト。</param>
        /// <returns>検証結果。</returns>
        public static ValidationResult ValidateSystemName(string systemName, ValidationContext context)
        {
            // Validation assumes it runs against an instance of this view model, because the cast
            // throws otherwise.
            var systemSetting = (SystemSettingViewModel)context.ObjectInstance;

            var systemNameSpecification = new SystemNameSpecification();
            // The prohibited check runs first, so a name that is both prohibited and duplicated
            // reports only the prohibited message.
            if (systemNameSpecification.IsProhibited(systemName))
            {
                return new ValidationResult(Resources.SystemSettingViewModel_SystemName_Prohibited);
            }

            // The name currently stored in the model is passed along with the input to the
            // duplicate check.
            var defaultName = systemSetting.baseSetting.Name;
            if (systemNameSpecification.IsDuplicated(systemName, defaultName))
            {
                return new ValidationResult(Resources.SystemSettingViewModel_SystemName_Duplicate);
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// システム種類の検証
        /// </summary>
        /// <param name="systemTypeValue">システム種類</param>
        /// <param name="context">検証コンテキスト。</param>
        /// <returns>検証結果</returns>
        public static ValidationResult ValidateSystemCategory(int systemTypeValue, ValidationContext context)
        {
            // Only negative values fail. The empty message lets CustomValidationAttribute use the
            // resource message named on the SystemCategory property.
            if (systemTypeValue < 0)
            {
                return new ValidationResult("");
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// 設備型式の検証
        /// </summary>
        /// <param name="systemModelValue">設備型式</param>
        /// <param name="context">検証コンテキスト。</param>
        /// <returns>検証結果</returns>
        public static ValidationResult ValidateSystemModel(ModelKey systemModelValue, ValidationContext context)
        {
            // A model number of zero or below fails, again with an empty message so that the
            // attribute's resource message is used.
            if (systemModelValue.No <= 0)
            {
                return new ValidationResult("");
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// ipアドレスを検証する。
        /// </summary>
        /// <param name="ipAddress">ipアドレス。</param>
        /// <param name="context">検証コンテキスト。</param>
        /// <returns>検証結果。</returns>
        public static ValidationResult ValidateIpAddress(string ipAddress, ValidationContext context)
        {
            var systemSetting = (SystemSettingViewModel)context.ObjectInstance;

            var specification = new AddressSpecification();
            var ipAddressString = ipAddress?.Replace(" ", ""); // IpAddressプロパティで各octedの前にゼロパディングを行なうので、削除する。
            if (!specification.IsValid(ipAddressString))
            {
                return new ValidationResult(Resources.SystemSettingViewModel_IpAddress_ErrorMessage);
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// 自動取得の開始を検証する。
        /// </summary>
        /// <param name="downloadStartTime">自動取得の開始。</param>
        /// <param name="context">検証コンテキスト。</param>
        /// <returns>検証結果。</returns>
        public static ValidationResult ValidateDownloadStartTime(DateTime downloadStartTime, ValidationContext context)
        {
            var systemSetting = (SystemSettingViewModel)context.ObjectInstance;
            // The start time is only checked when automatic download is on; otherwise any time is
            // accepted.
            if (!systemSetting.autoDownload)
            {
                return ValidationResult.Success;
            }

            var specification = new DownloadSpecification();
            // Both times are reduced to "HH:mm" text, so the dates and seconds of the DateTime
            // values play no part in the result.
            if(specification.IsProhibited(downloadStartTime.ToString(@"HH:mm"), systemSetting.scheduleTime.ToString(@"HH:mm")))
            {
                return new ValidationResult("");
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// 通貨の検証
        /// </summary>
        /// <param name="currency">通貨。</param>
        /// <param name="context">検証コンテキスト。</param>
        /// <returns>検証結果。</returns>
        public static ValidationResult ValidatePrimaryCurrency(string currency, ValidationContext context)
        {
            var specification = new CurrencySpecification();
            // The empty message lets the attribute's prohibited-currency resource message be
            // shown. An empty value is left to the Required attribute on the property.
            if (specification.IsProhibited(currency))
            {
                return new ValidationResult("");
            }

            return ValidationResult.Success;
        }
    }
}
