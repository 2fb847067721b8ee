/*
 * Edits the backup part of one SystemSetting. The constructors load the setting's values into
 * private fields, the property setters change only those fields and raise change notifications,
 * and Register writes the fields back. Register also adds the setting to
 * DomainContext.Parameter.SystemSettings when it is not already there, then prepares the backup
 * directory. Whether the setting is new is decided on every read by membership in that collection,
 * so Register and Delete change what IsNew, SystemName, SystemModel and InitializeFields do.
 * Defaults for a new system come from the first controller model read by EquipmentSerializer and
 * from the address read by BmsSerializer, and SetSchedule moves backup start times that clash with
 * the schedule time.
 */
using System;
using System.Collections.Generic;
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
using Midarel.RCS.Preferences;
using Midarel.RCS.Properties;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.ViewModels {
    public class BackupSettingViewModel : ViewModelBase {

        /// <summary>
        /// Anchor date that BackupStartTime uses only to turn weeklyBackupTarget into a weekday
        /// name.
        /// </summary>
        readonly DateTime baseDate = new DateTime(2000, 1, 1);
        /// <summary>
        /// The setting being edited; every field below is loaded from it and written back to it.
        /// </summary>
        SystemSetting baseSetting;

        string systemName;
        int systemCategory;
        ModelKey systemModel;                  // システム型式
        string ipAddress;
        DateTime scheduleTime;
        int scheduleDay;
        bool autoBackup;
        bool dailyBackupUse;
        DateTime dailyBackupStartTime;
        bool weeklyBackupUse;
        DateTime weeklyBackupStartTime;
        int weeklyBackupTarget;
        bool monthlyBackupUse;
        int monthlyBackupTarget;
        DateTime monthlyBackupStartTime;
        string backupDirectory;

        /// <summary>
        /// Address at the last load or SetSchedule call; HasSchedule turns false as soon as
        /// ipAddress differs from it.
        /// </summary>
        string connectedIpAddress;
        /// <summary>
        /// Filled on first use by GetDefaultIPAddress and kept for the life of this instance.
        /// </summary>
        BmsCollection bmsCollection;

        /// <summary>
        /// Starts from a fresh SystemSetting that is not in SystemSettings, so this instance is
        /// treated as new.
        /// </summary>
        public BackupSettingViewModel()
            : this(new SystemSetting()) {
        }

        /// <summary>
        /// 新規登録用の設定データと並行して編集するViewModelです。
        /// </summary>
        /// <param name="baseSetting">テンポラリ領域に作成された新規システムの設定データを指定します。</param>
        public BackupSettingViewModel(SystemSetting baseSetting) {
            this.baseSetting = baseSetting;
            InitializeFields();
        }

        /// <summary>
        /// 編集時用の設定データのコピーから編集するViewModelです。
        /// </summary>
        /// <param name="originalSetting">一時的な設定データを含む設定ファイルを指定します。</param>
        public BackupSettingViewModel(BackupSettingViewModel originalSetting) {
            // Fields are rebuilt from the other view model's baseSetting and not from its edited
            // fields, so edits it has not registered are not carried over.
            this.baseSetting = originalSetting.baseSetting;
            InitializeFields();
        }

        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.SystemSettingViewModel_SystemName_ErrorMessage))]
        [CustomValidation(typeof(BackupSettingViewModel), nameof(ValidateSystemName))]
        public string SystemName {
            get { return systemName; }
            set {
                if(systemName != value) {
                    // Stored trimmed; null stays null.
                    systemName = value == null ? null : value.Trim();
                    OnPropertyChanged(nameof(SystemName));
                    // For a new system the backup directory follows the name, but only when the
                    // name is empty or the base-class indexer yields blank text for SystemName.
                    // The field is already updated at this point, so the indexer is asked about
                    // the new name.
                    if(IsNew && (systemName == string.Empty || string.IsNullOrWhiteSpace(this[nameof(SystemName)]))) {
                        UpdateDirectoryPath();
                    }
                }
            }
        }

        /// <summary>
        /// A negative category fails; see ValidateSystemCategory.
        /// </summary>
        [CustomValidation(typeof(BackupSettingViewModel), nameof(ValidateSystemCategory), ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.SystemSettingViewModel_SystemCategory_ErrorMessage))]
        public int SystemCategory {
            get { return systemCategory; }
            set {
                if(systemCategory != value) {
                    systemCategory = value;
                    OnPropertyChanged(nameof(SystemCategory));
                }
            }
        }

        [CustomValidation(typeof(BackupSettingViewModel), nameof(ValidateSystemModel), ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.SystemSettingViewModel_SystemModel_ErrorMessage))]
        public ModelKey SystemModel {
            get { return systemModel; }
            set {
                if(systemModel != value) {
                    systemModel = value;
                    // 新規作成のとき、既定のアドレス情報を初期値にする
                    if(IsNew) {
                        // The address is assigned through IpAddress, so its notification fires
                        // before SystemModel's; an existing system keeps its address when the
                        // model changes.
                        IpAddress = GetDefaultIPAddress(systemModel.SystemType, systemModel.ServerType);
                    }
                    OnPropertyChanged(nameof(SystemModel));
                }
            }
        }

        public ReportGetMethod GetMethod {
            get {
                // Reads the raw field, not the padded IpAddress text; null, empty or unparsable
                // text gives Offline.
                if(!IPAddress.TryParse(ipAddress, out var serverIP)) {
                    return ReportGetMethod.Offline;
                }
                return ReportGetMethod.Online;
            }
        }

        [CustomValidation(typeof(BackupSettingViewModel), nameof(ValidateIpAddress))]
        public string IpAddress {
            get {
                if(ipAddress != null && Regex.IsMatch(ipAddress, @"\w{1,3}\.\w{1,3}.\w{1,3}.\w{1,3}")) {
                    var splits = ipAddress.Split('.');
                    return string.Join(".", splits.Select(s => s.PadLeft(3, ' ')).ToArray());
                }
                return ipAddress;
            }
            set {
                if(ipAddress != value) {
                    // Spaces are removed, so the padded text from the getter is stored in compact
                    // form again. The check above compares the raw incoming value, so assigning
                    // the padded text of an unchanged address still raises a notification.
                    ipAddress = value?.Replace(" ", "");
                    OnPropertyChanged(nameof(IpAddress));
                }
            }
        }

        public DateTime ScheduleTime {
            get { return scheduleTime; }
            set {
                if(scheduleTime != value) {
                    scheduleTime = value;
                    OnPropertyChanged(nameof(ScheduleTime));
                }
            }
        }

        public int ScheduleDay {
            get { return scheduleDay; }
            set {
                if(scheduleDay != value) {
                    scheduleDay = value;
                    OnPropertyChanged(nameof(ScheduleDay));
                }
            }
        }

        public bool AutoBackup {
            get { return autoBackup; }
            set {
                if(autoBackup != value) {
                    autoBackup = value;
                    OnPropertyChanged(nameof(AutoBackup));
                }
            }
        }

        public bool DailyBackupUse {
            get { return dailyBackupUse; }
            set {
                if(dailyBackupUse != value) {
                    dailyBackupUse = value;
                    // The three cycle flags are kept mutually exclusive: turning one on turns the
                    // other two off through their setters, and each raises its own notification.
                    // Turning a flag off changes nothing else, so all three can be off. No loop
                    // occurs, because only a change to true cascades.
                    if(dailyBackupUse) {
                        WeeklyBackupUse = false;
                        MonthlyBackupUse = false;
                    }
                    OnPropertyChanged(nameof(DailyBackupUse));
                }
            }
        }

        [CustomValidation(typeof(BackupSettingViewModel), nameof(ValidateDailyBackupStartTime), ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.BackupSettingViewModel_BackupStartTime_ErrorMessage))]
        public DateTime DailyBackupStartTime {
            get { return dailyBackupStartTime; }
            set {
                if(dailyBackupStartTime != value) {
                    dailyBackupStartTime = value;
                    OnPropertyChanged(nameof(DailyBackupStartTime));
                }
            }
        }

        public bool WeeklyBackupUse {
            get { return weeklyBackupUse; }
            set {
                if(weeklyBackupUse != value) {
                    weeklyBackupUse = value;
                    if(weeklyBackupUse) {
                        DailyBackupUse = false;
                        MonthlyBackupUse = false;
                    }
                    OnPropertyChanged(nameof(WeeklyBackupUse));
                }
            }
        }

        public int WeeklyBackupTarget {
            get { return weeklyBackupTarget; }
            set {
                if(weeklyBackupTarget != value) {
                    weeklyBackupTarget = value;
                    OnPropertyChanged(nameof(WeeklyBackupTarget));
                }
            }
        }

        [CustomValidation(typeof(BackupSettingViewModel), nameof(ValidateWeeklyBackupStartTime), ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.BackupSettingViewModel_BackupStartTime_ErrorMessage))]
        public DateTime WeeklyBackupStartTime {
            get { return weeklyBackupStartTime; }
            set {
                if(weeklyBackupStartTime != value) {
                    weeklyBackupStartTime = value;
                    OnPropertyChanged(nameof(WeeklyBackupStartTime));
                }
            }
        }

        public bool MonthlyBackupUse {
            get { return monthlyBackupUse; }
            set {
                if(monthlyBackupUse != value) {
                    monthlyBackupUse = value;
                    if(monthlyBackupUse) {
                        DailyBackupUse = false;
                        WeeklyBackupUse = false;
                    }
                    OnPropertyChanged(nameof(MonthlyBackupUse));
                }
            }
        }

        public int MonthlyBackupTarget {
            get { return monthlyBackupTarget; }
            set {
                if(monthlyBackupTarget != value) {
                    monthlyBackupTarget = value;
                    OnPropertyChanged(nameof(MonthlyBackupTarget));
                }
            }
        }

        [CustomValidation(typeof(BackupSettingViewModel), nameof(ValidateMonthlyBackupStartTime), ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.BackupSettingViewModel_BackupStartTime_ErrorMessage))]
        public DateTime MonthlyBackupStartTime {
            get { return monthlyBackupStartTime; }
            set {
                if(monthlyBackupStartTime != value) {
                    monthlyBackupStartTime = value;
                    OnPropertyChanged(nameof(MonthlyBackupStartTime));
                }
            }
        }

        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.BackupSettingViewModel_BackupDirectory_ErrorMessage))]
        public string BackupDirectory {
            get { return backupDirectory; }
            set {
                if(backupDirectory != value) {
                    backupDirectory = value;
                    OnPropertyChanged(nameof(BackupDirectory));
                }
            }
        }

        /// <summary>
        /// バックアップサイクルを取得します。
        /// </summary>
        public int BackupCycle {
            get {
                // Flags are checked in daily, weekly, monthly order; with none on, the result is
                // Scheduling.Undefined.
                if(dailyBackupUse) { return Scheduling.Daily.ToInt(); }
                if(weeklyBackupUse) { return Scheduling.Weekly.ToInt(); }
                if(monthlyBackupUse) { return Scheduling.Monthly.ToInt(); }
                return (Scheduling.Undefined).ToInt();
            }
        }

        /// <summary>
        /// バックアップ時刻を取得します。
        /// </summary>
        public string BackupStartTime {
            get {
                if(dailyBackupUse) {
                    return dailyBackupStartTime.ToString("HH:mm");
                }
                if(weeklyBackupUse) {
                    // Finds the first date on or after baseDate whose ToInt weekday value equals
                    // weeklyBackupTarget and formats its name in the current culture. For example,
                    // with a target of 1 and a base value of 6, diff is -5, becomes 2, and the
                    // date two days after baseDate is used.
                    var diff = weeklyBackupTarget - baseDate.DayOfWeek.ToInt();
                    if(diff < 0) { diff = 7 + diff; }
                    var day = baseDate.AddDays(diff);
                    return $"{day:dddd} {weeklyBackupStartTime:HH:mm}";
                }
                if(monthlyBackupUse) {
                    // Monthly text is the target number followed by the time, so 15 and 09:30 give
                    // "15 09:30".
                    return $"{monthlyBackupTarget.ToString()} {monthlyBackupStartTime:HH:mm}";
                }
                return "";
            }
        }

        /// <summary>
        /// システムIDを取得します。
        /// </summary>
        public string Guid {
            get { return baseSetting.Guid; }
        }

        /// <summary>
        /// 新しいシステム設定を編集中かどうかを示す値を取得します。
        /// </summary>
        public bool IsNew {
            // Membership is checked on every read, so Register adding the setting or Delete
            // removing it changes the answer for all later calls.
            get { return !DomainContext.Parameter.SystemSettings.Contains(baseSetting); }
        }

        /// <summary>
        /// ViewModelに変更が加えられたかどうかを示す値を取得します。
        /// </summary>
        public bool Dirty {
            get {
                // Baseline values taken from the stored setting.
                var systemCategory = baseSetting.SystemType.Category();
                var serverNo = baseSetting.ServerNo;
                var serverType = baseSetting.ServerType;
                var serverIP = baseSetting.Address;

                // A new system's fields were seeded from the first controller model and its
                // default address, so the baseline is rebuilt the same way; this reads the
                // equipment file again on each call.
                if(IsNew) {
                    var controller = GetDefaultController();
                    var model = controller.Models.First();
                    systemCategory = model.SystemType.Category();
                    serverNo = model.No;
                    serverType = model.ServerType;
                    serverIP = GetDefaultIPAddress(model.SystemType, model.ServerType);
                }
                // Times are compared as "HH:mm" text, so seconds do not count. The schedule time
                // and day are not part of this comparison.
                return baseSetting.Name != this.systemName
                    || (int)systemCategory != this.systemCategory
                    || serverNo != this.systemModel.No
                    || serverType != this.systemModel.ServerType
                    || serverIP != this.ipAddress
                    || baseSetting.AutoBackup != this.autoBackup
                    || baseSetting.BackupSchedule.Daily.Use != this.dailyBackupUse
                    || baseSetting.BackupSchedule.Daily.StartTime != this.dailyBackupStartTime.ToString("HH:mm")
                    || baseSetting.BackupSchedule.Weekly.Use != this.weeklyBackupUse
                    || baseSetting.BackupSchedule.Weekly.Target != this.weeklyBackupTarget
                    || baseSetting.BackupSchedule.Weekly.StartTime != this.weeklyBackupStartTime.ToString("HH:mm")
                    || baseSetting.BackupSchedule.Monthly.Use != this.monthlyBackupUse
                    || baseSetting.BackupSchedule.Monthly.Target != this.monthlyBackupTarget
                    || baseSetting.BackupSchedule.Monthly.StartTime != this.monthlyBackupStartTime.ToString("HH:mm")
                    || baseSetting.BackupDirectory != this.backupDirectory;
            }
        }

        /// <summary>
        /// スケジュールの有無を取得します。
        /// </summary>
        public bool HasSchedule {
            get {
                // True only when the address has not changed since the last load or SetSchedule
                // call, a schedule time was parsed or set, and the day is non-zero. MinValue is
                // the field's default before any successful parse.
                return connectedIpAddress == ipAddress && scheduleTime != DateTime.MinValue && scheduleDay != 0;
            }
        }

        /// <summary>
        /// フィールドの初期化を行います。
        /// </summary>
        void InitializeFields() {

            // Fields are assigned directly and not through the setters, so no notification fires
            // and the cycle flags are taken as stored. Update raises the notification afterwards.
            systemName = baseSetting.Name;

            if(IsNew) {
                var controller = GetDefaultController();
                var model = controller.Models.First();
                // For a new system, the category, model and address come from the first model of
                // the first controller and its BMS default address.
                systemCategory = (int)model.SystemType.Category().ToInt();
                systemModel = new ModelKey(model.No, model.SystemType, model.ServerType);
                ipAddress = GetDefaultIPAddress(model.SystemType, model.ServerType);
                // baseSetting is passed to SystemSettingProvisioner before the schedule values
                // below are read from it, so those reads see the setting after provisioning.
                var provisioner = new SystemSettingProvisioner();
                provisioner.Provide(baseSetting);
            }
            else {
                systemCategory = (int)baseSetting.SystemType.Category();
                systemModel = new ModelKey(baseSetting.ServerNo, baseSetting.SystemType, baseSetting.ServerType);
                ipAddress = baseSetting.Address;
            }

            // A failed parse leaves the field unchanged: it stays DateTime.MinValue on the first
            // load, or keeps the earlier value when Update calls this again.
            if(DateTime.TryParse(baseSetting.ScheduleTime, out var time)) { scheduleTime = time; }
            scheduleDay = baseSetting.ScheduleDay;
            autoBackup = baseSetting.AutoBackup;

            dailyBackupUse = baseSetting.BackupSchedule.Daily.Use;
            // The same rule applies to each start time. Only the time of day matters later, since
            // every reader formats these values as HH:mm.
            if(DateTime.TryParse(baseSetting.BackupSchedule.Daily.StartTime, out time)) {
                dailyBackupStartTime = time;
            }
            weeklyBackupUse = baseSetting.BackupSchedule.Weekly.Use;
            weeklyBackupTarget = baseSetting.BackupSchedule.Weekly.Target;
            if(DateTime.TryParse(baseSetting.BackupSchedule.Weekly.StartTime, out time)) {
                weeklyBackupStartTime = time;
            }
            monthlyBackupUse = baseSetting.BackupSchedule.Monthly.Use;
            monthlyBackupTarget = baseSetting.BackupSchedule.Monthly.Target;
            if(DateTime.TryParse(baseSetting.BackupSchedule.Monthly.StartTime, out time)) {
                monthlyBackupStartTime = time;
            }
            backupDirectory = baseSetting.BackupDirectory;
            // A new system also takes its currency and calendar defaults from
            // DomainContext.DefaultSetting; these are written to baseSetting right away, not at
            // Register.
            if(IsNew) {
                baseSetting.Currncy.PrimaryCurrency = DomainContext.DefaultSetting.Currency;
                baseSetting.Currncy.AuxiliaryCurrencyUnit = DomainContext.DefaultSetting.AuxiliaryCurrencyUnit;
                baseSetting.Calendar.TopWeekday = DomainContext.DefaultSetting.TopWeekday;
                baseSetting.Calendar.TopMonth = DomainContext.DefaultSetting.TopMonth;
                baseSetting.Calendar.DateFormat = DomainContext.DefaultSetting.DateFormatType;
            }
            // Baseline address for HasSchedule.
            connectedIpAddress = ipAddress;
        }

        /// <summary>
        /// ビルステ型式の情報を含む <see cref="Controller"/> インスタンスを取得します。
        /// </summary>
        Controller GetDefaultController() {
            // Reads the equipment file on every call and takes its first controller.
            var controllerSerializer = new EquipmentSerializer();
            var equipmentCollection = controllerSerializer.Read();
            return equipmentCollection.Controllers.First();
        }

        /// <summary>
        /// 指定されたシステム型式を元に、HOME.BMS初期化ファイルから初期IPアドレスを取得します。
        /// </summary>
        string GetDefaultIPAddress(SystemTypes systemType, ServerTypes serverType) {
            // The collection is read at most once per instance when the read succeeds. A null
            // result throws below and is retried on the next call, because the field stays null.
            if(this.bmsCollection == null) {
                var bmsSerializer = new BmsSerializer();
                this.bmsCollection = bmsSerializer.Read();
            }

            if(this.bmsCollection == null) {
                throw new InvalidOperationException("ビルマネジメントシステムが読み込まれていません。");
            }
            // Looks up the entry for the system and server type and returns its DefaultIpAddress,
            // with an empty string as Maybe's fallback.
            return this.bmsCollection.GetEntity(systemType, serverType).Maybe(bms => bms.DefaultIpAddress, "");
        }

        /// <summary>
        /// 編集したシステム設定を反映します。
        /// </summary>
        public void Register() {
            // Adding the setting first makes IsNew false for everything after this point.
            if(IsNew) {
                DomainContext.Parameter.SystemSettings.Add(baseSetting);
            }
            // The directory is created only after the fields are written, so it uses the
            // backupDirectory just registered.
            RegisterProperties();
            CreateUseDirectory();
        }

        /// <summary>
        /// Copies the edited fields back. systemCategory has no target of its own; the stored
        /// category follows from SystemType.
        /// </summary>
        void RegisterProperties() {
            baseSetting.Name = systemName;
            baseSetting.SystemType = systemModel.SystemType;
            baseSetting.ServerNo = systemModel.No;
            baseSetting.ServerType = systemModel.ServerType;
            baseSetting.Address = ipAddress;

            // HH\:mm writes a literal colon whatever the culture's time separator is, giving text
            // such as "07:05".
            baseSetting.ScheduleTime = scheduleTime.ToString(@"HH\:mm");
            baseSetting.ScheduleDay = scheduleDay;
            baseSetting.AutoBackup = autoBackup;
            baseSetting.BackupDirectory = backupDirectory;
            baseSetting.BackupSchedule.Daily.Use = dailyBackupUse;
            baseSetting.BackupSchedule.Daily.StartTime = dailyBackupStartTime.ToString(@"HH\:mm");
            baseSetting.BackupSchedule.Weekly.Use = weeklyBackupUse;
            baseSetting.BackupSchedule.Weekly.Target = weeklyBackupTarget;
            baseSetting.BackupSchedule.Weekly.StartTime = weeklyBackupStartTime.ToString(@"HH\:mm");
            baseSetting.BackupSchedule.Monthly.Use = monthlyBackupUse;
            baseSetting.BackupSchedule.Monthly.Target = monthlyBackupTarget;
            baseSetting.BackupSchedule.Monthly.StartTime = monthlyBackupStartTime.ToString(@"HH\:mm");
        }

        /// <summary>
        /// 製品利用者毎データディレクトリ内に監視センターが利用するシステム別ディレクトリを作成します。
        /// </summary>
        void CreateUseDirectory() {
            // Passes the edited directory to BackupInitializer with false as its second argument.
            var initializer = new BackupInitializer();
            initializer.Initialize(this.backupDirectory, false);
        }

        /// <summary>
        /// 編集したシステム設定を削除します。
        /// </summary>
        public void Delete() {
            // After removal, IsNew reads true again for this instance.
            var setting = DomainContext.Parameter;
            setting.SystemSettings.Remove(baseSetting);
        }

        /// <summary>
        /// システム設定の内容を更新します。
        /// </summary>
        public void Update() {
            // Discards unregistered edits by reloading from baseSetting; the empty property name
            // tells bindings that every property changed.
            InitializeFields();
            OnPropertyChanged("");
        }

        /// <summary>
        /// システム設定にスケジュールを設定します。
        /// </summary>
        /// <param name="time">スケジュール時刻</param>
        /// <param name="day">スケジュール間隔</param>
        public void SetSchedule(string time, int day) {
            // The current address becomes the connected one, so HasSchedule can turn true; the
            // IpAddress notification lets bindings re-read it.
            this.connectedIpAddress = ipAddress;
            OnPropertyChanged(nameof(IpAddress));

            // Parsed with the invariant culture; text DateTime.Parse cannot read throws
            // FormatException. A time-only text gets today's date, which nothing here uses.
            ScheduleTime = DateTime.Parse(time, CultureInfo.InvariantCulture);
            ScheduleDay = day;

            var specification = new BackupSpecification();
            // Every other registered system, excluding this one by Guid. The query is deferred, so
            // it is evaluated only when it is enumerated.
            var others = from s in DomainContext.Parameter.SystemSettings
                         where s.Guid != baseSetting.Guid
                         select s;

            // A daily or weekly start time that the specification prohibits against the new
            // schedule time is replaced by the time GetInitialBackupTime picks from that schedule
            // time and the other systems. The replacement goes through the setters, so
            // notifications fire.
            if(specification.IsProhibited(DailyBackupStartTime.ToString(@"HH\:mm"), time)) {
                DailyBackupStartTime = DateTime.Parse(specification.GetInitialBackupTime(time, others));
            }
            if(specification.IsProhibited(WeeklyBackupStartTime.ToString(@"HH\:mm"), time)) {
                WeeklyBackupStartTime = DateTime.Parse(specification.GetInitialBackupTime(time, others));
            }
            if(specification.IsProhibited(MonthlyBackupStartTime.ToString(@"HH\:mm"), time)) {
                MonthlyBackupStartTime = DailyBackupStartTime;
            }
        }

        /// <summary>
        /// [バックアップ先]の値をシステム名の変更に合わせて更新します。
        /// </summary>
        void UpdateDirectoryPath() {
            // For example, with a current directory of D:\Backup\Old and a new name Plant, the
            // result is D:\Backup\Plant, because only the parent of the current directory is kept.
            BackupDirectory = GetSystemUsingDirectory(BackupDirectory, SystemName);
        }

        /// <summary>
        /// 製品利用者別ディレクトリ内のシステム名ディレクトリの値を取得します。
        /// </summary>
        /// <param name="baseDirectory">変更前のディレクトリを指定します。</param>
        /// <param name="systemName">変更するシステム名を指定します。</param>
        static string GetSystemUsingDirectory(string baseDirectory, string systemName) {
            // A blank name gives an empty path, which the Required attribute on BackupDirectory
            // then reports as missing.
            if(string.IsNullOrWhiteSpace(systemName)) {
                return string.Empty;
            }

            // With no current directory, the local users' data path becomes the parent.
            // Path.GetDirectoryName returns null for a root such as D:\, and in that case the root
            // itself is kept.
            var localUserPath = (string.IsNullOrWhiteSpace(baseDirectory))
                ? ApplicationUtility.GetLocalUsersDataPath()
                : Path.GetDirectoryName(baseDirectory) ?? baseDirectory;
            return Path.Combine(localUserPath, systemName);
        }

        #region バリデーションメソッド

        public static ValidationResult ValidateSystemName(string systemName, ValidationContext context) {
            var viewModel = (BackupSettingViewModel)context.ObjectInstance;
            // Prohibited names are checked before duplicates, so a name that fails both reports
            // only the prohibition.
            var specification = new SystemNameSpecification();
            if(specification.IsProhibited(systemName)) {
                return new ValidationResult(Resources.SystemSettingViewModel_SystemName_Prohibited);
            }
            // The duplicate check receives the name stored in baseSetting, not the edited one.
            var userSystemName = viewModel.baseSetting.Name;
            if(specification.IsDuplicated(systemName, userSystemName)) {
                return new ValidationResult(Resources.SystemSettingViewModel_SystemName_Duplicate);
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// ValidationAttribute.GetValidationResult replaces an empty message with the attribute's
        /// resource message, so the text declared on SystemCategory is what gets shown.
        /// </summary>
        public static ValidationResult ValidateSystemCategory(int systemTypeValue, ValidationContext context) {
            if(systemTypeValue < 0) {
                return new ValidationResult("");
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// Any model number of zero or less fails; the empty message is replaced by the resource
        /// declared on SystemModel.
        /// </summary>
        public static ValidationResult ValidateSystemModel(ModelKey systemModelValue, ValidationContext context) {
            if(systemModelValue.No <= 0) {
                return new ValidationResult("");
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// The value comes from the IpAddress getter and may be padded, so spaces are removed
        /// before AddressSpecification checks it.
        /// </summary>
        public static ValidationResult ValidateIpAddress(string ipAddress, ValidationContext context) {
            var viewModel = (BackupSettingViewModel)context.ObjectInstance;
            var specification = new AddressSpecification();
            var value = ipAddress?.Replace(" ", "");
            if(!specification.IsValid(value)) {
                return new ValidationResult(Resources.SystemSettingViewModel_IpAddress_ErrorMessage);
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// Each cycle's validator passes its own use flag, so only the cycle in use is checked.
        /// </summary>
        public static ValidationResult ValidateDailyBackupStartTime(DateTime backupStartTime, ValidationContext context) {
            var viewModel = (BackupSettingViewModel)context.ObjectInstance;
            return ValidateBackupStartTime(backupStartTime, viewModel, viewModel.dailyBackupUse);
        }

        public static ValidationResult ValidateWeeklyBackupStartTime(DateTime backupStartTime, ValidationContext context) {
            var viewModel = (BackupSettingViewModel)context.ObjectInstance;
            return ValidateBackupStartTime(backupStartTime, viewModel, viewModel.weeklyBackupUse);
        }

        public static ValidationResult ValidateMonthlyBackupStartTime(DateTime backupStartTime, ValidationContext context) {
            var viewModel = (BackupSettingViewModel)context.ObjectInstance;
            return ValidateBackupStartTime(backupStartTime, viewModel, viewModel.monthlyBackupUse);
        }

        public static ValidationResult ValidateBackupStartTime(DateTime backupStartTime, BackupSettingViewModel systemSetting, bool backupUse) {
            // Passes whenever automatic backup is off or this cycle is not used.
            if(!systemSetting.autoBackup || !backupUse) {
                return ValidationResult.Success;
            }
            var specification = new BackupSpecification();
            // Both times are compared as HH:mm text. A prohibited pair fails with an empty
            // message, which is replaced by the attribute's resource text.
            if(specification.IsProhibited(backupStartTime.ToString("HH:mm"), systemSetting.scheduleTime.ToString("HH:mm"))) {
                return new ValidationResult("");
            }
            return ValidationResult.Success;
        }

        #endregion

    }

}
