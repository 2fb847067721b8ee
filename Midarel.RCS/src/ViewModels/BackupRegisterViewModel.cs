/*
 * Wraps one backup setting for a registration screen and exposes it as a one-item list. Register
 * and connect availability come from the setting's state, and any change on the setting re-raises
 * CanRegister.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Midarel.RCS.ViewModels
{
	public class BackupRegisterViewModel : ViewModelBase
	{
		private BackupSettingViewModel setting;

		private BindingList<BackupSettingViewModel> items;

		public BackupRegisterViewModel(BackupSettingViewModel setting)
		{
			this.setting = setting;

			// Removing the handler before adding it keeps it from being attached twice.
			this.setting.PropertyChanged -= this.SettingViewModel_PropertyChanged;
			this.setting.PropertyChanged += this.SettingViewModel_PropertyChanged;
		}

		public IEnumerable<BackupSettingViewModel> Items
		{
			get => this.items ?? (this.items = new BindingList<BackupSettingViewModel>(new List<BackupSettingViewModel> { this.setting }));
		}

		/// <summary>
		/// Registering needs both no validation errors and unsaved changes.
		/// </summary>
		public bool CanRegister => !this.setting.HasError && this.Dirty;

		public bool CanConnect => this.setting.GetMethod == ReportGetMethod.Online;

		public bool Dirty => this.setting.Dirty;

		private void SettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.OnPropertyChanged(nameof(CanRegister));
		}

		public void ClearConnectedAddress()
		{
			this.setting.ClearConnectedAddress();
		}
	}
}
