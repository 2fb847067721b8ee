/*
 * Builds, for each field of a backup setting edit form, an appearance that pairs an enabled flag
 * with a modified flag. Both flags are recomputed on every property read from the two view models
 * stored at construction. The edited copy drives the enabled rules, and each modified flag
 * compares one field of the original with its edited value. Enabled rules form a chain rooted at
 * AutoBackup, so reading a start-time property evaluates its target, its use flag and AutoBackup
 * in turn. Nothing is cached, so a change to the edit view model shows on the next read.
 */
using Midarel.RCS.Extensions;

namespace Midarel.RCS.ViewModels
{
	/// <summary>
	/// Tells the edit form which fields are enabled and which differ from the original. The
	/// original may be null, then modified comes from Maybe's default.
	/// </summary>
	public class BackupRegisterItemViewModel
	{
		private BackupSettingViewModel originalViewModel;

		/// <summary>
		/// IpAddress, AutoBackup and the backup-use rules read this outside any Maybe call, so it
		/// must not be null; only the original may be.
		/// </summary>
		private BackupSettingViewModel editViewModel;

		public BackupRegisterItemViewModel(BackupSettingViewModel originalViewModel, BackupSettingViewModel editViewModel)
		{
			this.originalViewModel = originalViewModel;

			this.editViewModel = editViewModel;
		}

		public ItemAppearance SystemName
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: true,
					modified: this.originalViewModel.Maybe(vm => vm.SystemName != this.editViewModel.SystemName)
				);
		}

		public ItemAppearance SystemCategory
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: true,
					modified: this.originalViewModel.Maybe(vm => vm.SystemCategory != this.editViewModel.SystemCategory)
				);
		}

		public ItemAppearance SystemModel
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: true,
					modified: this.originalViewModel.Maybe(vm => vm.SystemModel != this.editViewModel.SystemModel)
				);
		}

		public ItemAppearance IpAddress
		{
			// The IP address is editable only when the chosen model's system type can use FTP.
			get => ItemAppearanceFactory.Create
				(
					enabled: this.editViewModel.SystemModel.SystemType.FtpAvailable(),
					modified: this.originalViewModel.Maybe(vm => vm.IpAddress != this.editViewModel.IpAddress)
				);
		}

		/// <summary>
		/// Schedule time and day are shown but never editable here: enabled is always false, while
		/// a changed value still reports as modified.
		/// </summary>
		public ItemAppearance ScheduleTime
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: false,
					modified: this.originalViewModel.Maybe(vm => vm.ScheduleTime != this.editViewModel.ScheduleTime)
				);
		}

		public ItemAppearance ScheduleDay
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: false,
					modified: this.originalViewModel.Maybe(vm => vm.ScheduleDay != this.editViewModel.ScheduleDay)
				);
		}

		public ItemAppearance AutoBackup
		{
			// Automatic backup is offered only for online (FTP) systems that have a schedule.
			get => ItemAppearanceFactory.Create
				(
					enabled: this.editViewModel.GetMethod == ReportGetMethod.Online && this.editViewModel.HasSchedule,
					modified: this.originalViewModel.Maybe(vm => vm.AutoBackup != this.editViewModel.AutoBackup)
				);
		}

		public ItemAppearance DailyBackupUse
		{
			// Each level is enabled only when its parent is enabled and its parent's flag is set,
			// so clearing AutoBackup disables every daily, weekly and monthly field below it.
			get => ItemAppearanceFactory.Create
				(
					enabled: this.AutoBackup.Enabled == Trivalent.True && this.editViewModel.AutoBackup,
					modified: this.originalViewModel.Maybe(vm => vm.DailyBackupUse != this.editViewModel.DailyBackupUse)
				);
		}

		public ItemAppearance DailyBackupStartTime
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: this.DailyBackupUse.Enabled == Trivalent.True && this.editViewModel.DailyBackupUse,
					modified: this.originalViewModel.Maybe(vm => vm.DailyBackupStartTime != this.editViewModel.DailyBackupStartTime)
				);
		}

		/// <summary>
		/// The weekly and monthly use flags share the gate of DailyBackupUse, so all three are
		/// enabled or disabled together.
		/// </summary>
		public ItemAppearance WeeklyBackupUse
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: this.AutoBackup.Enabled == Trivalent.True && this.editViewModel.AutoBackup,
					modified: this.originalViewModel.Maybe(vm => vm.WeeklyBackupUse != this.editViewModel.WeeklyBackupUse)
				);
		}

		public ItemAppearance WeeklyBackupTarget
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: this.WeeklyBackupUse.Enabled == Trivalent.True && this.editViewModel.WeeklyBackupUse,
					modified: this.originalViewModel.Maybe(vm => vm.WeeklyBackupTarget != this.editViewModel.WeeklyBackupTarget)
				);
		}

		/// <summary>
		/// Copies the weekly target's enabled state rather than checking a flag of its own, so the
		/// start time is enabled exactly when the target is. For example, with GetMethod not
		/// Online, AutoBackup is disabled, which disables WeeklyBackupUse, then WeeklyBackupTarget,
		/// then this field.
		/// </summary>
		public ItemAppearance WeeklyBackupStartTime
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: this.WeeklyBackupTarget.Enabled,
					modified: this.originalViewModel.Maybe(vm => vm.WeeklyBackupStartTime != this.editViewModel.WeeklyBackupStartTime)
				);
		}

		public ItemAppearance MonthlyBackupUse
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: this.AutoBackup.Enabled == Trivalent.True && this.editViewModel.AutoBackup,
					modified: this.originalViewModel.Maybe(vm => vm.MonthlyBackupUse != this.editViewModel.MonthlyBackupUse)
				);
		}

		/// <summary>
		/// Mirrors the weekly chain: with AutoBackup enabled and set and MonthlyBackupUse true, the
		/// target is enabled. Turning MonthlyBackupUse off disables both this target and
		/// MonthlyBackupStartTime.
		/// </summary>
		public ItemAppearance MonthlyBackupTarget
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: this.MonthlyBackupUse.Enabled == Trivalent.True && this.editViewModel.MonthlyBackupUse,
					modified: this.originalViewModel.Maybe(vm => vm.MonthlyBackupTarget != this.editViewModel.MonthlyBackupTarget)
				);
		}

		public ItemAppearance MonthlyBackupStartTime
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: this.MonthlyBackupTarget.Enabled,
					modified: this.originalViewModel.Maybe(vm => vm.MonthlyBackupStartTime != this.editViewModel.MonthlyBackupStartTime)
				);
		}

		/// <summary>
		/// Always editable, like the system name, category and model. The list view's CanBackup
		/// separately requires this directory to exist on disk.
		/// </summary>
		public ItemAppearance BackupDirectory
		{
			get => ItemAppearanceFactory.Create
				(
					enabled: true,
					modified: this.originalViewModel.Maybe(vm => vm.BackupDirectory != this.editViewModel.BackupDirectory)
				);
		}
	}
}
