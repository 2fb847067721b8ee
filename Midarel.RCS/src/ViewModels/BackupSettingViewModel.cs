/*
 * Edits one SystemSetting entry for backup. The view model copies the stored setting into its own
 * fields when it is built. It exposes those fields as change-notifying properties checked by
 * validation attributes, and writes them back only when Register runs. A new entry is one not yet
 * in DomainContext.Parameter.SystemSettings; its model comes from the first model of the first
 * controller in the equipment file, and its address from the building-management entity list.
 * Turning on a daily, weekly or monthly backup turns the other two off, and each backup start time
 * is checked against the schedule time through BackupSpecification. SetSchedule records which
 * address a schedule was read for, so HasSchedule and ConnectRequired can tell whether the address
 * has changed since.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.Properties;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Utilities;
using SystemTypes = Midarel.SystemTypes;
using ServerTypes = Midarel.ServerTypes;
using Scheduling = Midarel.Scheduling;

namespace Midarel.RCS.ViewModels
{
	public class BackupSettingViewModel : ViewModelBase
	{
		/// <summary>
		/// Wraps a fresh SystemSetting, which IsNew treats as new because it is not yet in the
		/// parameter list.
		/// </summary>
		public BackupSettingViewModel()
			: this(new SystemSetting())
		{
		}

		/// <summary>
		/// Fixed reference day that BackupStartTime shifts forward to reach a date with the wanted
		/// weekday, so the "dddd" format prints that weekday's name.
		/// </summary>
		private readonly DateTime baseDate = new DateTime(2000, 1, 1);
		/// <summary>
		/// The stored setting being edited. The copy constructor shares this same reference, so two
		/// view models built this way write into one object.
		/// </summary>
		private SystemSetting baseSetting;
		private string systemName;
		private int systemCategory;
		private ModelKey systemModel;
		private string ipAddress;
		private DateTime scheduleTime;
		private int scheduleDay;
		private bool autoBackup;
		private bool dailyBackupUse;
		private DateTime dailyBackupStartTime;
		private bool weeklyBackupUse;
		private DateTime weeklyBackupStartTime;
		private int weeklyBackupTarget;
		private bool monthlyBackupUse;
		private int monthlyBackupTarget;
		private DateTime monthlyBackupStartTime;
		private string backupDirectory;
		/// <summary>
		/// The address the current schedule belongs to. HasSchedule is true only while this still
		/// equals ipAddress.
		/// </summary>
		private string connectedIpAddress;
		/// <summary>
		/// Read on first need by GetDefaultIPAddress and reused on later calls.
		/// </summary>
		private Midarel.Entity.BmsCollection bmsCollection;

		public BackupSettingViewModel(SystemSetting baseSetting)
		{
			this.baseSetting = baseSetting;

			// Must follow the assignment above: InitializeFields reads baseSetting, and IsNew
			// checks it against the parameter list.
			InitializeFields();
		}

		/// <summary>
		/// Shares the other instance's stored setting and re-reads every field from it, so edits
		/// not yet registered on originalSetting are not carried over.
		/// </summary>
		public BackupSettingViewModel(BackupSettingViewModel originalSetting)
		{
			baseSetting = originalSetting.baseSetting;

			InitializeFields();
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SystemSettingViewModel_SystemName_ErrorMessage")]
		[CustomValidation(typeof(BackupSettingViewModel), "ValidateSystemName")]
		public string SystemName
		{
			get
			{
				return systemName;
			}
			set
			{
				if (systemName == value)
					return;
				systemName = value == null ? null : value.Trim();
				OnPropertyChanged("SystemName");
				if (IsNew)
				{
					// For new entries the backup folder follows the name. It is recomputed when
					// the name is cleared, or when the indexer reports no error text for
					// SystemName.
					if (systemName == "" || string.IsNullOrWhiteSpace(this["SystemName"]))
					{
						UpdateDirectoryPath();
					}
				}
			}
		}

		[CustomValidation(typeof(BackupSettingViewModel), "ValidateSystemCategory", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SystemSettingViewModel_SystemCategory_ErrorMessage")]
		public int SystemCategory
		{
			get
			{
				return systemCategory;
			}
			set
			{
				if (systemCategory == value)
					return;
				systemCategory = value;
				OnPropertyChanged("SystemCategory");
			}
		}

		[CustomValidation(typeof(BackupSettingViewModel), "ValidateSystemModel", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "SystemSettingViewModel_SystemModel_ErrorMessage")]
		public ModelKey SystemModel
		{
			get
			{
				return systemModel;
			}
			set
			{
				if (systemModel == value)
					return;
				systemModel = value;
				// New entries take the chosen model's default address. Existing entries keep
				// theirs unless the system type cannot use FTP; then the field is cleared
				// directly, with no IpAddress notification.
				if (IsNew)
				{
					IpAddress = GetDefaultIPAddress(systemModel.SystemType, systemModel.ServerType);
				}
				else if (!systemModel.SystemType.FtpAvailable())
				{
					ipAddress = "";
				}
				OnPropertyChanged("SystemModel");
			}
		}

		public ReportGetMethod GetMethod
		{
			get
			{
				IPAddress ip;
				// Any address that parses, IPv4 or IPv6, counts as Online; null, empty or
				// malformed text counts as Offline.
				return IPAddress.TryParse(ipAddress, out ip) ? ReportGetMethod.Online : ReportGetMethod.Offline;
			}
		}

		[CustomValidation(typeof(BackupSettingViewModel), "ValidateIpAddress")]
		public string IpAddress
		{
			get
			{
				if (ipAddress == null || !Regex.IsMatch(ipAddress, @"\w{1,3}\.\w{1,3}.\w{1,3}.\w{1,3}"))
				{
					return ipAddress;
				}
				string[] array = ipAddress.Split('.');
				return string.Join(".", array.Select((s) => s.PadLeft(3, ' ')).ToArray());
			}
			set
			{
				if (ipAddress == value)
					return;
				// Removes spaces so the padded display form typed back in is stored in its compact
				// form.
				ipAddress = value != null ? value.Replace(" ", "") : null;
				OnPropertyChanged("IpAddress");
			}
		}

		public DateTime ScheduleTime
		{
			get
			{
				return scheduleTime;
			}
			set
			{
				if (scheduleTime == value)
					return;
				scheduleTime = value;
				OnPropertyChanged("ScheduleTime");
			}
		}

		public int ScheduleDay
		{
			get
			{
				return scheduleDay;
			}
			set
			{
				if (scheduleDay == value)
					return;
				scheduleDay = value;
				OnPropertyChanged("ScheduleDay");
			}
		}

		public bool AutoBackup
		{
			get
			{
				return autoBackup;
			}
			set
			{
				if (autoBackup == value)
					return;
				autoBackup = value;
				OnPropertyChanged("AutoBackup");
			}
		}

		public bool DailyBackupUse
		{
			get
			{
				return dailyBackupUse;
			}
			set
			{
				if (dailyBackupUse == value)
					return;
				dailyBackupUse = value;
				// Turning daily on switches weekly and monthly off through their setters, which
				// raise their own notifications. Turning it off leaves the others alone.
				if (dailyBackupUse)
				{
					WeeklyBackupUse = false;
					MonthlyBackupUse = false;
				}
				OnPropertyChanged("DailyBackupUse");
			}
		}

		[CustomValidation(typeof(BackupSettingViewModel), "ValidateDailyBackupStartTime", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "BackupSettingViewModel_BackupStartTime_ErrorMessage")]
		public DateTime DailyBackupStartTime
		{
			get
			{
				return dailyBackupStartTime;
			}
			set
			{
				if (dailyBackupStartTime == value)
					return;
				dailyBackupStartTime = value;
				OnPropertyChanged("DailyBackupStartTime");
			}
		}

		public bool WeeklyBackupUse
		{
			get
			{
				return weeklyBackupUse;
			}
			set
			{
				if (weeklyBackupUse == value)
					return;
				weeklyBackupUse = value;
				if (weeklyBackupUse)
				{
					DailyBackupUse = false;
					MonthlyBackupUse = false;
				}
				OnPropertyChanged("WeeklyBackupUse");
			}
		}

		public int WeeklyBackupTarget
		{
			get
			{
				return weeklyBackupTarget;
			}
			set
			{
				if (weeklyBackupTarget == value)
					return;
				weeklyBackupTarget = value;
				OnPropertyChanged("WeeklyBackupTarget");
			}
		}

		[CustomValidation(typeof(BackupSettingViewModel), "ValidateWeeklyBackupStartTime", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "BackupSettingViewModel_BackupStartTime_ErrorMessage")]
		public DateTime WeeklyBackupStartTime
		{
			get
			{
				return weeklyBackupStartTime;
			}
			set
			{
				if (weeklyBackupStartTime == value)
					return;
				weeklyBackupStartTime = value;
				OnPropertyChanged("WeeklyBackupStartTime");
			}
		}

		public bool MonthlyBackupUse
		{
			get
			{
				return monthlyBackupUse;
			}
			set
			{
				if (monthlyBackupUse == value)
					return;
				monthlyBackupUse = value;
				if (monthlyBackupUse)
				{
					DailyBackupUse = false;
					WeeklyBackupUse = false;
				}
				OnPropertyChanged("MonthlyBackupUse");
			}
		}

		public int MonthlyBackupTarget
		{
			get
			{
				return monthlyBackupTarget;
			}
			set
			{
				if (monthlyBackupTarget == value)
					return;
				monthlyBackupTarget = value;
				OnPropertyChanged("MonthlyBackupTarget");
			}
		}

		[CustomValidation(typeof(BackupSettingViewModel), "ValidateMonthlyBackupStartTime", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "BackupSettingViewModel_BackupStartTime_ErrorMessage")]
		public DateTime MonthlyBackupStartTime
		{
			get
			{
				return monthlyBackupStartTime;
			}
			set
			{
				if (monthlyBackupStartTime == value)
					return;
				monthlyBackupStartTime = value;
				OnPropertyChanged("MonthlyBackupStartTime");
			}
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "BackupSettingViewModel_BackupDirectory_ErrorMessage")]
		public string BackupDirectory
		{
			get
			{
				return backupDirectory;
			}
			set
			{
				if (backupDirectory == value)
					return;
				backupDirectory = value;
				OnPropertyChanged("BackupDirectory");
			}
		}

		/// <summary>
		/// Checks the flags in the order daily, weekly, monthly and reports the first one that is
		/// set, or None when none is set.
		/// </summary>
		public int BackupCycle
		{
			get
			{
				if (dailyBackupUse)
				{
					return Scheduling.Daily.ToInt();
				}
				if (weeklyBackupUse)
				{
					return Scheduling.Weekly.ToInt();
				}
				if (monthlyBackupUse)
				{
					return Scheduling.Monthly.ToInt();
				}
				return Scheduling.None.ToInt();
			}
		}

		public string BackupStartTime
		{
			get
			{
				if (dailyBackupUse)
				{
					return dailyBackupStartTime.ToString("HH:mm", Resources.Culture);
				}
				if (weeklyBackupUse)
				{
					// Turns the target weekday into a day offset from the base date and wraps
					// negative offsets into the next week. If the base weekday converts to 6 and
					// the target is 1, the offset is 1 - 6 = -5, which becomes 2, and the base
					// date plus two days is a Monday.
					int toDayOfWeek = weeklyBackupTarget - baseDate.DayOfWeek.ToInt();
					if (toDayOfWeek < 0)
					{
						toDayOfWeek = 7 + toDayOfWeek;
					}
					DateTime weekdayTime = baseDate.AddDays(toDayOfWeek);
					return string.Format(Resources.Culture, "{0:dddd} {1:HH:mm}", weekdayTime, weeklyBackupStartTime);
				}
				if (monthlyBackupUse)
				{
					// Monthly text is the target day number, then the time: target 15 at 03:30
					// gives "15 03:30".
					return string.Format(Resources.Culture, "{0} {1:HH:mm}", monthlyBackupTarget, monthlyBackupStartTime);
				}
				return "";
			}
		}

		public string Guid => baseSetting.Guid;

		/// <summary>
		/// Recomputed on every access, so it becomes false as soon as Register adds the setting to
		/// the list.
		/// </summary>
		public bool IsNew => !DomainContext.Parameter.SystemSettings.Contains(baseSetting);

		/// <summary>
		/// An entry with a valid address is online, and needs a connection unless a schedule was
		/// read for the current address.
		/// </summary>
		public bool ConnectRequired => GetMethod == ReportGetMethod.Online && !HasSchedule;

		/// <summary>
		/// For a new entry the comparison baseline is the same defaults InitializeFields shows, so
		/// an untouched new entry is not dirty. Times are compared as "HH:mm" strings, so
		/// differences in seconds are ignored.
		/// </summary>
		public bool Dirty
		{
			get
			{
				SystemTypes category = baseSetting.SystemType.Category();
				int modelNumber = baseSetting.ServerNo;
				ServerTypes serverType = baseSetting.ServerType;
				string ipAddressOrg = baseSetting.Address;
				if (IsNew)
				{
					Models.Controller defaultController = GetDefaultController();
					Models.ControllerModel model = defaultController.Models.First();
					category = model.SystemType.Category();
					modelNumber = model.No;
					serverType = model.ServerType;
					ipAddressOrg = GetDefaultIPAddress(model.SystemType, model.ServerType);
				}

				return
						baseSetting.Name != systemName ||
						category.ToInt() != systemCategory ||
						modelNumber != systemModel.No ||
						serverType != systemModel.ServerType ||
						ipAddressOrg != ipAddress ||
						baseSetting.AutoBackup != autoBackup ||

						baseSetting.BackupSchedule.Daily.Use != dailyBackupUse ||
						baseSetting.BackupSchedule.Daily.StartTime != dailyBackupStartTime.ToString("HH\\:mm") ||

						baseSetting.BackupSchedule.Weekly.Use != weeklyBackupUse ||
						baseSetting.BackupSchedule.Weekly.Target != weeklyBackupTarget ||
						baseSetting.BackupSchedule.Weekly.StartTime != weeklyBackupStartTime.ToString("HH\\:mm") ||

						baseSetting.BackupSchedule.Monthly.Use != monthlyBackupUse ||
						baseSetting.BackupSchedule.Monthly.Target != monthlyBackupTarget ||
						baseSetting.BackupSchedule.Monthly.StartTime != monthlyBackupStartTime.ToString("HH\\:mm") ||

						baseSetting.BackupDirectory != backupDirectory;
			}
		}

		/// <summary>
		/// Needs the address unchanged since the schedule was read, and both the schedule time and
		/// the day moved off their empty values.
		/// </summary>
		public bool HasSchedule => connectedIpAddress == ipAddress && scheduleTime != DateTime.MinValue && scheduleDay != 0;

		/// <summary>
		/// プロパティ値を初期化します
		/// プロパティとして定義しているフィールドは、初期化時に等しい値になるようにセットしてください
		/// </summary>
		private void InitializeFields()
		{
			systemName = baseSetting.Name;

			DateTime scheduleDateTime;

			//新規作成時は表示する機種情報を設定
			if (IsNew)
			{
				// First model of the first controller; the equipment file is read again on each
				// call.
				Models.Controller defaultController = GetDefaultController();
				Models.ControllerModel model = defaultController.Models.First();
				systemCategory = model.SystemType.Category().ToInt();
				systemModel = new ModelKey(model.No, model.SystemType, model.ServerType, model.UseConnectionSSL);
				ipAddress = GetDefaultIPAddress(model.SystemType, model.ServerType);

				SystemSettingProvisioner provisioner = new SystemSettingProvisioner();
				// The provisioner fills the new stored setting before any of its values are copied
				// below.
				provisioner.Provide(baseSetting);
			}	//編集時は登録されている機種情報を設定
			else
			{
				systemCategory = baseSetting.SystemType.Category().ToInt();
				systemModel = new ModelKey(baseSetting.ServerNo, baseSetting.SystemType, baseSetting.ServerType, baseSetting.ConnectionType);
				ipAddress = baseSetting.Address;
			}

			// If a stored time does not parse, its field is not assigned: on first construction it
			// stays DateTime.MinValue, and on Update it keeps its earlier value.
			if (DateTime.TryParse(baseSetting.ScheduleTime, out scheduleDateTime))
			{
				scheduleTime = scheduleDateTime;
			}
			scheduleDay = baseSetting.ScheduleDay;
			autoBackup = baseSetting.AutoBackup;

			dailyBackupUse = baseSetting.BackupSchedule.Daily.Use;
			if (DateTime.TryParse(baseSetting.BackupSchedule.Daily.StartTime, out scheduleDateTime))
			{
				dailyBackupStartTime = scheduleDateTime;
			}

			weeklyBackupUse = baseSetting.BackupSchedule.Weekly.Use;
			weeklyBackupTarget = baseSetting.BackupSchedule.Weekly.Target;
			if (DateTime.TryParse(baseSetting.BackupSchedule.Weekly.StartTime, out scheduleDateTime))
			{
				weeklyBackupStartTime = scheduleDateTime;
			}

			monthlyBackupUse = baseSetting.BackupSchedule.Monthly.Use;
			monthlyBackupTarget = baseSetting.BackupSchedule.Monthly.Target;
			if (DateTime.TryParse(baseSetting.BackupSchedule.Monthly.StartTime, out scheduleDateTime))
			{
				monthlyBackupStartTime = scheduleDateTime;
			}

			backupDirectory = baseSetting.BackupDirectory;

			//新規作成時は初期設定値で単位、小数点以下、取得単位期間をセット
			if (IsNew)
			{
				// Currency and calendar defaults go straight into the stored setting, since this
				// view model has no fields for them.
				baseSetting.Currncy.PrimaryCurrency = DomainContext.DefaultSetting.Currency;
				baseSetting.Currncy.AuxiliaryCurrencyUnit = DomainContext.DefaultSetting.AuxiliaryCurrencyUnit;

				baseSetting.Calendar.TopWeekday = DomainContext.DefaultSetting.TopWeekday;
				baseSetting.Calendar.TopMonth = DomainContext.DefaultSetting.TopMonth;
				baseSetting.Calendar.DateFormat = DomainContext.DefaultSetting.DateFormatType;
			}

			// A freshly loaded entry counts any stored schedule as belonging to its current
			// address.
			connectedIpAddress = ipAddress;
		}

		private Models.Controller GetDefaultController()
		{
			var serializer = new EquipmentSerializer();
			Models.Equipment equipment = serializer.Read();
			// Enumerable.First throws if the equipment lists no controllers.
			return equipment.Controllers.First();
		}

		private string GetDefaultIPAddress(SystemTypes systemType, ServerTypes serverType)
		{
			if (bmsCollection == null)
			{
				var serializer = new BmsSerializer();
				bmsCollection = serializer.Read();
			}
			if (bmsCollection == null)
			{
				throw new InvalidOperationException("ビルマネジメントシステムが読み込まれていません。");
			}

			// When no entity matches the system and server type, an empty string is passed as the
			// fallback address.
			return bmsCollection.GetEntity(systemType, serverType).Maybe(bms => bms.DefaultIpAddress, "");
		}

		/// <summary>
		/// パラメータ情報にシステム設定情報を追加します。
		/// </summary>
		public void Register()
		{
			// The order matters. The setting is added first, and ClearSchedule must run before
			// RegisterProperties so the cleared values are what gets written and saved.
			if (IsNew)
			{
				// 新規追加の場合はシステム設定リストに登録する
				DomainContext.Parameter.SystemSettings.Add(baseSetting);
			}

			// Offline entries, and online entries without a schedule read for their current
			// address, lose their automatic backup and schedule times.
			if (GetMethod == ReportGetMethod.Offline || ConnectRequired)
			{
				ClearSchedule();
			}
			RegisterProperties();
			CreateUseDirectory();
			DomainContext.Parameter.Save();
		}

		/// <summary>
		/// パラメータ情報にシステム設定情報を追加します。
		/// プロパティとして定義しているフィールドは、初期化時に等しい値になるようにセットしてください
		/// </summary>
		private void RegisterProperties()
		{
			baseSetting.Name = systemName;
			baseSetting.SystemType = systemModel.SystemType;
			baseSetting.ServerNo = systemModel.No;
			baseSetting.ServerType = systemModel.ServerType;
			baseSetting.ConnectionType = systemModel.ConnectionType;
			baseSetting.Address = ipAddress;
			// The escaped colon stays literal whatever time separator the current culture uses.
			baseSetting.ScheduleTime = scheduleTime.ToString("HH\\:mm");
			baseSetting.ScheduleDay = scheduleDay;
			baseSetting.AutoBackup = autoBackup;
			baseSetting.BackupDirectory = backupDirectory;

			baseSetting.BackupSchedule.Daily.Use = dailyBackupUse;
			baseSetting.BackupSchedule.Daily.StartTime = dailyBackupStartTime.ToString("HH\\:mm");

			baseSetting.BackupSchedule.Weekly.Use = weeklyBackupUse;
			baseSetting.BackupSchedule.Weekly.Target = weeklyBackupTarget;
			baseSetting.BackupSchedule.Weekly.StartTime = weeklyBackupStartTime.ToString("HH\\:mm");

			baseSetting.BackupSchedule.Monthly.Use = monthlyBackupUse;
			baseSetting.BackupSchedule.Monthly.Target = monthlyBackupTarget;
			baseSetting.BackupSchedule.Monthly.StartTime = monthlyBackupStartTime.ToString("HH\\:mm");
		}

		private void CreateUseDirectory()
		{
			// Prepares the chosen backup folder before the parameters are saved.
			DirectoryInitializer directoryInitializer = new BackupInitializer();
			directoryInitializer.Initialize(backupDirectory);
		}

		/// <summary>
		/// 指定したシステム設定情報をパラメータ情報から削除します。
		/// </summary>
		public void Delete()
		{
			// Only removes the setting from the list; unlike Register, it does not save the
			// parameters.
			DomainContext.Parameter.SystemSettings.Remove(baseSetting);
		}

		/// <summary>
		/// 初期化された最新の設定情報をセットします
		/// </summary>
		public void Update()
		{
			InitializeFields();
			// An empty property name is the usual INotifyPropertyChanged signal that every
			// property changed, so all bindings refresh after the fields are reloaded.
			OnPropertyChanged("");
		}

		/// <summary>
		/// 現在の IP アドレスとスケジュールに入力した IP アドレスが異なることを示します。
		/// </summary>
		public void ClearConnectedAddress()
		{
			// Makes HasSchedule false, so ConnectRequired becomes true again while the address is
			// valid.
			connectedIpAddress = "";
		}

		private void ClearSchedule()
		{
			baseSetting.AutoDownload = false;
			// Formatting DateTime.MinValue with "HH:mm" stores "00:00".
			baseSetting.DownloadStartTime = DateTime.MinValue.ToString("HH\\:mm", CultureInfo.InvariantCulture);

			AutoBackup = false;

			ScheduleTime = DateTime.MinValue;
			ScheduleDay = 0;
			// The chained assignment runs through each setter, so each of the three raises its own
			// notification.
			DailyBackupStartTime = WeeklyBackupStartTime = MonthlyBackupStartTime = DateTime.MinValue;
		}

		public void SetSchedule(string time, int day)
		{
			// Ties the schedule to the current address, and raises an IpAddress notification so
			// bindings on the address refresh. DateTime.Parse below throws if time is not a
			// parseable time.
			connectedIpAddress = ipAddress;
			OnPropertyChanged("IpAddress");

			ScheduleTime = DateTime.Parse(time, CultureInfo.InvariantCulture);
			ScheduleDay = day;

			var spec = new BackupSpecification();
			// Every other registered setting, matched by Guid, is handed to the specification when
			// it picks a replacement time.
			IEnumerable<SystemSetting> validSettings = from s in DomainContext.Parameter.SystemSettings where s.Guid != baseSetting.Guid select s;

			// Each start time that the specification rejects against the new schedule time is
			// replaced. Monthly copies the daily value, which may just have been replaced.
			if (spec.IsProhibited(DailyBackupStartTime.ToString("HH\\:mm"), time))
			{
				DailyBackupStartTime = DateTime.Parse(spec.GetInitialBackupTime(time, validSettings));
			}
			if (spec.IsProhibited(WeeklyBackupStartTime.ToString("HH\\:mm"), time))
			{
				WeeklyBackupStartTime = DateTime.Parse(spec.GetInitialBackupTime(time, validSettings));
			}
			if (spec.IsProhibited(MonthlyBackupStartTime.ToString("HH\\:mm"), time))
			{
				MonthlyBackupStartTime = DailyBackupStartTime;
			}
		}

		private void UpdateDirectoryPath()
		{
			BackupDirectory = GetSystemUsingDirectory(BackupDirectory, SystemName);
		}

		/// <summary>
		/// Keeps the parent folder of the current path and puts the system name under it:
		/// "C:\Data\Old" with "New" gives "C:\Data\New". A blank name gives "", and a blank base
		/// path falls back to the local users data path.
		/// </summary>
		private static string GetSystemUsingDirectory(string baseDirectory, string systemName)
		{
			if (string.IsNullOrWhiteSpace(systemName))
			{
				return "";
			}
			string localUserDirectory;
			if (!string.IsNullOrWhiteSpace(baseDirectory))
			{
				// GetDirectoryName returns null for a root such as "C:\", and then the base path
				// itself is used.
				localUserDirectory = Path.GetDirectoryName(baseDirectory) ?? baseDirectory;
			}
			else
			{
				localUserDirectory = ApplicationUtility.GetLocalUsersDataPath();
			}
			return Path.Combine(localUserDirectory, systemName);
		}

		/// <summary>
		/// The prohibited check runs before the duplicate check. The name stored for this entry is
		/// passed along with the candidate.
		/// </summary>
		public static ValidationResult ValidateSystemName(string systemName, ValidationContext context)
		{
			var systemSetting = (BackupSettingViewModel)context.ObjectInstance;

			var specification = new SystemNameSpecification();
			if (specification.IsProhibited(systemName))
			{
				return new ValidationResult(Resources.SystemSettingViewModel_SystemName_Prohibited);
			}

			string baseName = systemSetting.baseSetting.Name;
			if (specification.IsDuplicated(systemName, baseName))
			{
				return new ValidationResult(Resources.SystemSettingViewModel_SystemName_Duplicate);
			}

			return ValidationResult.Success;
		}

		public static ValidationResult ValidateSystemCategory(int systemTypeValue, ValidationContext context)
		{
			// Any negative category fails with an empty message; zero and above pass.
			if (systemTypeValue < 0)
			{
				return new ValidationResult("");
			}
			return ValidationResult.Success;
		}

		public static ValidationResult ValidateSystemModel(ModelKey systemModelValue, ValidationContext context)
		{
			// The model number must be positive.
			if (systemModelValue.No <= 0)
			{
				return new ValidationResult("");
			}
			return ValidationResult.Success;
		}

		public static ValidationResult ValidateIpAddress(string ipAddress, ValidationContext context)
		{
			_ = (BackupSettingViewModel)context.ObjectInstance;
			var spec = new AddressSpecification();

			// Spaces are removed so the padded display form is checked the same way as the stored
			// form.
			string validId = ipAddress?.Replace(" ", "");
			if (!spec.IsValid(validId))
			{
				return new ValidationResult(Resources.SystemSettingViewModel_IpAddress_ErrorMessage);
			}

			return ValidationResult.Success;
		}

		/// <summary>
		/// The daily, weekly and monthly validators differ only in which use flag they pass to the
		/// shared check.
		/// </summary>
		public static ValidationResult ValidateDailyBackupStartTime(DateTime backupStartTime, ValidationContext context)
		{
			var systemSetting = (BackupSettingViewModel)context.ObjectInstance;
			return ValidateBackupStartTime(backupStartTime, systemSetting, systemSetting.dailyBackupUse);
		}

		public static ValidationResult ValidateWeeklyBackupStartTime(DateTime backupStartTime, ValidationContext context)
		{
			var systemSetting = (BackupSettingViewModel)context.ObjectInstance;
			return ValidateBackupStartTime(backupStartTime, systemSetting, systemSetting.weeklyBackupUse);
		}

		public static ValidationResult ValidateMonthlyBackupStartTime(DateTime backupStartTime, ValidationContext context)
		{
			var systemSetting = (BackupSettingViewModel)context.ObjectInstance;
			return ValidateBackupStartTime(backupStartTime, systemSetting, systemSetting.monthlyBackupUse);
		}

		public static ValidationResult ValidateBackupStartTime(DateTime backupStartTime, BackupSettingViewModel systemSetting, bool backupUse)
		{
			// A start time is checked only when automatic backup is on and that schedule is
			// enabled; otherwise any time passes.
			if (!systemSetting.autoBackup || !backupUse)
			{
				return ValidationResult.Success;
			}

			var spec = new BackupSpecification();
			// The start time and the schedule time are both reduced to "HH:mm" text before the
			// specification compares them.
			if (spec.IsProhibited(backupStartTime.ToString("HH\\:mm"), systemSetting.scheduleTime.ToString("HH\\:mm")))
			{
				return new ValidationResult("");
			}

			return ValidationResult.Success;
		}
	}
}
