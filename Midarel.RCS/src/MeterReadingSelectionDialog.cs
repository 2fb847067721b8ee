using System;
using System.Windows.Forms;
using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS
{
	/// <summary>
	/// 期間帳票の開始日または終了日の検針番号を選択するダイアログです。
	/// </summary>
	public partial class MeterReadingSelectionDialog : BaseWindow, IMeterReadingSelectionView
	{
		MeterReadingSelectionPresenter presenter;
		MeterReadingViewModel viewModel;
		bool showingSelection;
		int checkingIndex = -1;

		/// <summary>
		/// 検針番号選択ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		public MeterReadingSelectionDialog()
			: base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// 指定されたビューモデルの検針番号を選択させる、検針番号選択ダイアログの新しいインスタンスを初期化します。
		/// 選択はビューモデルの項目に直接反映されます。
		/// </summary>
		/// <param name="viewModel">検針番号のビューモデル</param>
		public MeterReadingSelectionDialog(MeterReadingViewModel viewModel)
			: this() {
			// As in the period window, the presenter shows the view model first, so the bindings
			// below find the members of MasterBindingSource.
			this.presenter = new MeterReadingSelectionPresenter(this, viewModel);
			this.presenter.Initialize();
			this.InitializeBinding();
		}

		/// <summary>
		/// コントロールへのデータのバインドを設定します。
		/// </summary>
		private void InitializeBinding()
		{
			// OK is enabled only while the selection is one consecutive run without errors.
			this.OKActionButton.DataBindings.Add("Enabled", this.MasterBindingSource, "CanRegister", false, DataSourceUpdateMode.Never);
			foreach (var item in this.viewModel.Items) {
				this.MeterReadingListBox.Items.Add(item);
			}
			this.ShowSelection(-1);
			// Selecting one reading can select or clear its neighbours (continuous styles), so the
			// check marks follow every change of the items.
			this.viewModel.Items.ListChanged += (sender, e) => this.ShowSelection(this.checkingIndex);
		}

		/// <summary>
		/// 項目の選択状態をチェックに表示します。チェック操作中の項目は除きます。
		/// </summary>
		private void ShowSelection(int checkingIndex)
		{
			this.showingSelection = true;
			try {
				for (int i = 0; i < this.viewModel.Items.Count; i++) {
					if (i != checkingIndex) {
						this.MeterReadingListBox.SetItemChecked(i, this.viewModel.Items[i].Selected);
					}
				}
			}
			finally {
				this.showingSelection = false;
			}
		}

		/// <summary>
		/// チェックの操作を項目の選択としてビューモデルへ反映します。
		/// </summary>
		private void MeterReadingListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (this.showingSelection) {
				return;
			}
			// The control sets this item's check itself once the event returns.
			this.checkingIndex = e.Index;
			try {
				this.viewModel.Items[e.Index].Selected = e.NewValue == CheckState.Checked;
			}
			finally {
				this.checkingIndex = -1;
			}
		}

		void IMeterReadingSelectionView.ShowViewModel(MeterReadingViewModel dataSource)
		{
			this.MasterBindingSource.DataSource = dataSource;
			this.viewModel = dataSource;
		}
	}
}
