/*
 * Acts as the view for a billing schedule list: the constructor that takes system settings creates
 * a presenter and binds the menu items, toolbar buttons and grid to a view model through
 * MasterBindingSource. Menu, toolbar and grid events forward to the presenter, which calls back
 * through the explicit IBillingScheduleListView members to show data, ask questions and run
 * progress dialogs. InitializeHeader reads viewModel, so ShowViewModel must have run before the
 * form is shown or a header update is requested.
 */
using System;
using System.Windows.Forms;
using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;
using Midarel.RCS.Progress;
using Midarel.RCS.Extensions;
using Infragistics.Win.UltraWinGrid;

namespace Midarel.RCS
{
	public partial class BillingScheduleListWindow : BaseWindow, IBillingScheduleListView
	{
		/// <summary>
		/// Passed to the presenter and to every settings window opened from the list.
		/// </summary>
		private SystemSettingViewModel systemSetting;
		private BillingScheduleListPresenter presenter;
		/// <summary>
		/// Set only by ShowViewModel and read by InitializeHeader.
		/// </summary>
		private BillingScheduleListViewModel viewModel;

		/// <summary>
		/// Shared by download and upload: each Start method replaces it, and the End and Cancel
		/// methods hide it, so only one transfer can run at a time.
		/// </summary>
		private DownloadDialog progressDialog;

		/// <summary>
		/// Builds only the controls; the presenter is created by the other constructor, and the
		/// handlers that call it depend on that.
		/// </summary>
		public BillingScheduleListWindow()
			: base()
		{
			InitializeComponent();
		}

		public BillingScheduleListWindow(SystemSettingViewModel systemSetting)
			: this()
		{
			this.systemSetting = systemSetting;
			// The presenter is created before the bindings are added, so any view model it
			// supplies is ready for them.
			InitializePresenter();
			InitializeBinding();
		}

		private void BillingScheduleListWindow_Shown(object sender, EventArgs e)
		{
			// A window shown minimized is restored and brought to the front before its headers are
			// set.
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
				BringToForeground();
			}

			InitializeHeader();
		}

		private void BillingScheduleListWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			// An application-wide exit skips the save prompt and leaves the handler attached.
			if (e.CloseReason == CloseReason.ApplicationExitCall)
			{
				return;
			}

			// Saves only when CloseSetting returns true.
			if (presenter.CloseSetting())
			{
				presenter.ExecuteSave();
			}

			// Detached so that selection changes made while the form closes no longer write into
			// the row view models.
			ScheduleGrid.AfterSelectChange -= new AfterSelectChangeEventHandler(ScheduleGrid_AfterSelectChange);
		}

		private void FileCloseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void DownloadToolStripButton_Click(object sender, EventArgs e)
		{
			presenter.ConfirmDownload();
		}

		private void UploadToolStripButton_Click(object sender, EventArgs e)
		{
			presenter.ConfirmUpload();
		}

		private void SaveToolStripButton_Click(object sender, EventArgs e)
		{
			presenter.ExecuteSave();
		}

		private void NewToolStripButton_Click(object sender, EventArgs e)
		{
			presenter.ExecuteNew();
		}

		private void CopyToolStripButton_Click(object sender, EventArgs e)
		{
			presenter.ExecuteCopy();
		}

		private void PasteToolStripButton_Click(object sender, EventArgs e)
		{
			presenter.ExecutePaste();
		}

		private void DeleteToolStripButton_Click(object sender, EventArgs e)
		{
			presenter.ExecuteDelete();
		}

		private void EditToolStripButton_Click(object sender, EventArgs e)
		{
			presenter.ExecuteEdit();
		}

		private void ScheduleGrid_AfterRowActivate(object sender, EventArgs e)
		{
			// Acts only when nothing is selected, so activating a row never changes an existing
			// multi-row selection.
			if (ScheduleGrid.Selected.Rows.Count != 0)
			{
				return;
			}

			var row = ScheduleGrid.ActiveRow;
			if (row == null)
			{
				return;
			}

			row.Selected = true;
		}

		private void ScheduleGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			// Mirrors the grid selection onto each row's view model; for example, with rows A, B
			// and C and only B selected, A and C get false and B gets true. Rows not backed by a
			// BillingScheduleViewModel are skipped.
			foreach (var gridRow in ScheduleGrid.Rows)
			{
				var listObject = gridRow.ListObject as BillingScheduleViewModel;
				if (listObject == null)
				{
					continue;
				}

				listObject.Selected = gridRow.Selected;
			}
		}

		private void ScheduleGrid_ClickCell(object sender, DoubleClickCellEventArgs e)
		{
			// A double-click opens the settings only for a row whose schedule is enabled.
			var schedule = e.Cell.Row.ListObject as BillingScheduleViewModel;
			if (schedule != null && schedule.IsEnable)
			{
				presenter.ExecuteSetting(schedule);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		private void InitializePresenter()
		{
			// The form passes itself as the view, so the presenter drives it through the interface
			// members below.
			this.presenter = new BillingScheduleListPresenter(this, systemSetting, this.ControlManager);
			this.presenter.Initialize();
		}

		private void InitializeBinding()
		{
			// Each action's menu item and toolbar button bind to the same flag, so both are
			// enabled or disabled together.
			var bindingSource = this.MasterBindingSource;
			FileDownloadToolStripMenuItem.DataBindings.Add("Enabled", bindingSource, "CanDownload", false, DataSourceUpdateMode.OnPropertyChanged);
			DownloadToolStripButton.DataBindings.Add("Enabled", bindingSource, "CanDownload", false, DataSourceUpdateMode.OnPropertyChanged);
			FileUploadToolStripMenuItem.DataBindings.Add("Enabled", bindingSource, "CanUpload", false, DataSourceUpdateMode.OnPropertyChanged);
			UploadToolStripButton.DataBindings.Add("Enabled", bindingSource, "CanUpload", false, DataSourceUpdateMode.OnPropertyChanged);
			FileSaveToolStripMenuItem.DataBindings.Add("Enabled", bindingSource, "CanSave", false, DataSourceUpdateMode.OnPropertyChanged);
			SaveToolStripButton.DataBindings.Add("Enabled", bindingSource, "CanSave", false, DataSourceUpdateMode.OnPropertyChanged);
			ExecuteNewToolStripMenuItem.DataBindings.Add("Enabled", bindingSource, "CanCreate", false, DataSourceUpdateMode.OnPropertyChanged);
			NewToolStripButton.DataBindings.Add("Enabled", bindingSource, "CanCreate", false, DataSourceUpdateMode.OnPropertyChanged);
			ExecuteCopyToolStripMenuItem.DataBindings.Add("Enabled", bindingSource, "CanCopy", false, DataSourceUpdateMode.OnPropertyChanged);
			CopyToolStripButton.DataBindings.Add("Enabled", bindingSource, "CanCopy", false, DataSourceUpdateMode.OnPropertyChanged);
			ExecutePasteToolStripMenuItem.DataBindings.Add("Enabled", bindingSource, "CanPaste", false, DataSourceUpdateMode.OnPropertyChanged);
			PasteToolStripButton.DataBindings.Add("Enabled", bindingSource, "CanPaste", false, DataSourceUpdateMode.OnPropertyChanged);
			ExecuteDeleteToolStripMenuItem.DataBindings.Add("Enabled", bindingSource, "CanDelete", false, DataSourceUpdateMode.OnPropertyChanged);
			DeleteToolStripButton.DataBindings.Add("Enabled", bindingSource, "CanDelete", false, DataSourceUpdateMode.OnPropertyChanged);
			ExecuteEditToolStripMenuItem.DataBindings.Add("Enabled", bindingSource, "CanEdit", false, DataSourceUpdateMode.OnPropertyChanged);
			EditToolStripButton.DataBindings.Add("Enabled", bindingSource, "CanEdit", false, DataSourceUpdateMode.OnPropertyChanged);

			// The grid shows the ListItems member of the same source, so replacing its DataSource
			// refreshes the list and the flags together.
			ScheduleGrid.SetDataBinding(bindingSource, "ListItems", true, true);
		}

		private void InitializeHeader()
		{
			// Columns 1 to 3 are FloorName, TenantName and AreaName; when GroupName is null they
			// keep their designer captions.
			if (viewModel.GroupName != null)
			{
				ScheduleGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = viewModel.GroupName.GroupNameFloor;
				ScheduleGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = viewModel.GroupName.GroupNameTenant;
				ScheduleGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = viewModel.GroupName.GroupNameArea;
			}
		}

		void IBillingScheduleListView.ShowViewModel(BillingScheduleListViewModel dataSource)
		{
			// Replacing the DataSource rebinds every binding added in InitializeBinding.
			this.MasterBindingSource.DataSource = dataSource;
			this.viewModel = dataSource;
		}

		void IBillingScheduleListView.EndSetting()
		{
			// When the form is shown modally, setting the result closes it with OK.
			this.DialogResult = DialogResult.OK;
		}

		string IBillingScheduleListView.InputScheduleName(string name)
		{
			return ScheduleNameEditDialog.Show(name);
		}

		bool IBillingScheduleListView.IsAllowedDeletion()
		{
			var result = this.MessageManager.Show(MessageID.M1701, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			return (result == DialogResult.Yes);
		}

		bool IBillingScheduleListView.ShowSettingDialog(BillingScheduleViewModel masterSchedule)
		{
			// The settings window is disposed after it closes; true only when it closed with OK.
			using (var window = new BillingScheduleSettingWindow(systemSetting, masterSchedule))
			{
				var result = window.ShowDialog(this);
				return (result == DialogResult.OK);
			}
		}

		bool IBillingScheduleListView.ConfirmDiscard()
		{
			// Uses the same message as ConfirmOverwrite, but with Yes and No buttons.
			var result = this.MessageManager.Show(MessageID.M008, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			return (result == DialogResult.Yes);
		}

		#region ダウンロード

		bool IBillingScheduleListView.ConfirmDownload()
		{
			var result = this.MessageManager.Show(MessageID.M1703, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			return (result == DialogResult.Yes);
		}

		void IBillingScheduleListView.StartDownload()
		{
			// The dialog receives the download work and a cancel action; ShowDialog blocks until
			// EndDownload or CancelProcess hides it.
			progressDialog = new DownloadDialog(
				progress => presenter.DownloadFile(progress),
				() => presenter.CancelProcess());

			progressDialog.Message = this.MessageManager.GetMessage(MessageID.M1704);
			progressDialog.ShowDialog(this);
		}

		void IBillingScheduleListView.EndDownload()
		{
			progressDialog.Hide();
			this.MessageManager.Show(MessageID.M1706, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		void IBillingScheduleListView.ShowDownloadError(AggregateException ex)
		{
			// Flatten unwraps nested aggregates, so each inner error gets its own message box.
			foreach (var error in ex.Flatten().InnerExceptions)
			{
				MessageBox.Show(this, error.Message, this.MessageManager.GetMessage(MessageID.M205), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void IBillingScheduleListView.UpdateHeader()
		{
			InitializeHeader();
		}

		#endregion

		#region アップロード

		bool IBillingScheduleListView.ConfirmOverwrite()
		{
			// Only OK counts as consent; Cancel or closing the box returns false.
			var result = this.MessageManager.Show(MessageID.M008, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			return (result == DialogResult.OK);
		}

		bool IBillingScheduleListView.ConfirmUpload()
		{
			var result = this.MessageManager.Show(MessageID.M1707, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			return (result == DialogResult.Yes);
		}

		void IBillingScheduleListView.StartUpload()
		{
			// Works the same way as StartDownload, but with the upload work and its own message.
			progressDialog = new DownloadDialog(
				progress => presenter.UploadFile(progress),
				() => presenter.CancelProcess());

			progressDialog.Message = this.MessageManager.GetMessage(MessageID.M1708);
			// Unlike a download, an upload cannot be cancelled from the dialog.
			progressDialog.Cancelable = false;
			progressDialog.ShowDialog(this);
		}

		void IBillingScheduleListView.EndUpload()
		{
			progressDialog.Hide();
			this.MessageManager.Show(MessageID.M1710, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		void IBillingScheduleListView.ShowUploadError(AggregateException ex)
		{
			foreach (var error in ex.Flatten().InnerExceptions)
			{
				MessageBox.Show(this, error.Message, this.MessageManager.GetMessage(MessageID.M1711), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void IBillingScheduleListView.CancelProcess()
		{
			// Hides the dialog to end its modal loop, without the completion message the End
			// methods show.
			progressDialog.Hide();
		}

		#endregion
	}
}
