/*
 * A settings form that acts as the view for SystemRegisterPresenter: it forwards user actions to
 * the presenter, and the presenter calls back through the ISystemRegisterView,
 * ISettingRegisterView and IManuallyRunnableView members to show view models, messages, dialogs
 * and appearance changes. OnLoad runs three steps in order: it gives EditGrid a typed empty
 * source, creates and initializes the presenter, then binds control properties to
 * MasterBindingSource. ShowViewModel sets both that binding source and the viewModel field, and
 * the click handlers read viewModel.CanRegister and CanConnect, so ShowViewModel must run before
 * any click. Every action first forces EditGrid out of edit mode, so the pending cell value is
 * committed before the presenter reads it. The dialog field holds the progress dialog that
 * StartConnect creates and that EndConnect and CancelProcess hide.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Progress;
using Midarel.RCS.Views;
using Midarel.RCS.Controls;
using Midarel.RCS.Extensions;

namespace Midarel.RCS
{
	/// <summary>
	/// システム入力ダイアログです。
	/// </summary>
	public partial class SystemRegisterDialog : BaseWindow, ISystemRegisterView, ISettingRegisterView, IManuallyRunnableView
	{
		#region - フィールド - 

		/// <summary>
		/// プレゼンタ
		/// </summary>
		private SystemRegisterPresenter presenter;

		/// <summary>
		/// ビューモデル
		/// </summary>
		private SystemRegisterViewModel viewModel;

		/// <summary>
		/// 設定ビューモデル
		/// </summary>
		private SystemSettingViewModel setting;

		/// <summary>
		/// 進捗状況ダイアログ
		/// </summary>
		private DownloadDialog dialog;
		#endregion - フィールド - 

        #region - コンストラクタ - 

        /// <summary>
        /// <see cref="SystemRegisterDialog"/> クラスの新しいインスタンスを生成します。
        /// </summary>
		public SystemRegisterDialog() : this(null)
		{
        }

		/// <summary>
		/// <see cref="SystemRegisterDialog"/> クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="setting">設定ビューモデル</param>
		public SystemRegisterDialog(SystemSettingViewModel setting)
		{
			// Creates the designer controls, grid layouts and value lists before the setting is
			// stored; the presenter that uses the setting is only built later, in OnLoad.
			InitializeComponent();

			// This can be null when the parameterless constructor is used; it is passed as is to
			// the presenter in InitializePresenter.
			this.setting = setting;
		}

        #endregion - コンストラクタ - 

        #region - イベントハンドラ - 

        /// <summary>
        /// ウィンドウがクローズを開始するときに発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void SystemRegisterDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// アプリケーション終了時はキャンセル不可
			if(e.CloseReason == CloseReason.ApplicationExitCall)
				return;

			// アクティブな入力セルでフォーカスをロストさせ、
			// 入力値を確定させる
			this.EditGrid.PerformAction(UltraGridAction.ExitEditMode);

			// 閉じることをプレゼンターに通知
			// キャンセルの場合は処理中止
			e.Cancel = !this.presenter.CloseRegistration();
		}

        /// <summary>
        /// 登録(&R) が選択されると発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void FileRegisterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Reuses the toolbar handler, so the menu and the button share the same edit commit
			// and CanRegister check.
			this.RegisterToolStripButton_Click(sender, e);
		}

        /// <summary>
        /// 閉じる(&C) が選択されると発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void FileCloseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, which commits the edit and asks the presenter whether
			// closing may go ahead; if not, the close is cancelled.
			this.Close();
		}

        /// <summary>
        /// 接続確認(&C) が選択されると発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void ExecuteConnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ConnectToolStripButton_Click(sender, e);
		}

        /// <summary>
        /// バージョン情報(&A)… が選択されると発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void HelpAboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // The splash window is shown modally over this form and is disposed when the using
            // block ends.
            using (var dialog = new SplashWindow())
			{
				dialog.ShowDialog(this);
			}
		}

        /// <summary>
        /// 登録(&R) ボタン が選択されると発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void RegisterToolStripButton_Click(object sender, EventArgs e)
		{
			// アクティブな入力セルでフォーカスをロストさせ、
			// 入力値を確定させる
			this.EditGrid.PerformAction(UltraGridAction.ExitEditMode);

			// 登録可能である場合のみ、プレゼンターに通知
			if(this.viewModel.CanRegister == false)
				return;

			// Reached only when CanRegister is true, as read after ExitEditMode, so the check sees
			// the value just committed from the grid.
			this.presenter.Register();
		}

        /// <summary>
        /// 接続確認(&C) ボタン が選択されると発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void ConnectToolStripButton_Click(object sender, EventArgs e)
		{
			// アクティブな入力セルでフォーカスをロストさせ、
			// 入力値を確定させる
			this.EditGrid.PerformAction(UltraGridAction.ExitEditMode);

			// 接続可能である場合のみ、プレゼンターに通知
			if(this.viewModel.CanConnect)
				this.presenter.ConfirmConnect();
        }

		/// <summary>
		/// 入力グリッドが初期化されるときに発生します。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void EditGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// エディタの初期化
			this.InitializeGridEditor();
		}

		/// <summary>
		/// 入力グリッドのセル データが無効であるときに発生します。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void EditGrid_CellDataError(object sender, CellDataErrorEventArgs e)
		{
			// With these three settings an invalid cell value is dropped silently: no error event
			// or message is raised for it.
			e.RaiseErrorEvent = false;			// エラーイベントを発行しないように
			// The cell goes back to the value it held before editing started, so the bound
			// SystemSettingViewModel never receives the rejected input.
			e.RestoreOriginalValue = true;		// オリジナルの値に戻すように
			// Editing ends, so the user is not held in a cell whose value was just reverted.
			e.StayInEditMode = false;			// 編集モードにとどまらないように
		}

		/// <summary>
		/// 入力グリッドのセルの値が変更されるときに発生します。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void EditGrid_CellChange(object sender, CellEventArgs e)
		{
			// Column keys are compared with SystemSettingViewModel property names through nameof,
			// so each grid column key must match a property name exactly.
			string name = e.Cell.Column.Key;
			// 変更されたプロパティの状態を更新する
			switch(name)
			{
				// チェック項目は即時に反映
				case nameof(SystemSettingViewModel.AutoDownload):
				// EditGrid uses UpdateMode.OnUpdate, so these check-box columns call Row.Update
				// themselves to push each toggle into the data source at once, without waiting for
				// the row to be left.
				case nameof(SystemSettingViewModel.ListOperationTime):
				case nameof(SystemSettingViewModel.ListElectricEnergy):
				case nameof(SystemSettingViewModel.ListChargeAmount):
				case nameof(SystemSettingViewModel.ListIncludingTax):
				case nameof(SystemSettingViewModel.ListInTimeView):
				case nameof(SystemSettingViewModel.ListOutTimeView):
				case nameof(SystemSettingViewModel.Summary1OperationTime):
				case nameof(SystemSettingViewModel.Summary1ElectricEnergy):
				case nameof(SystemSettingViewModel.Summary1ChargeAmount):
				case nameof(SystemSettingViewModel.Summary1IncludingTax):
				case nameof(SystemSettingViewModel.Summary1InTimeView):
				case nameof(SystemSettingViewModel.Summary1OutTimeView):
				case nameof(SystemSettingViewModel.Summary2OperationTime):
				case nameof(SystemSettingViewModel.Summary2ElectricEnergy):
				case nameof(SystemSettingViewModel.Summary2ChargeAmount):
				case nameof(SystemSettingViewModel.Summary2IncludingTax):
				case nameof(SystemSettingViewModel.Summary2InTimeView):
				case nameof(SystemSettingViewModel.Summary2OutTimeView):
				{
					#region - 一部プロパティのみ -

					// 行の変更をデータ ソースに反映する
					e.Cell.Row.Update();

					#endregion - 一部プロパティのみ -
					// Only the changed row is updated, and other columns keep the normal OnUpdate
					// timing.
					break;
				}
				// The directory columns use BrowseBoxEditor, set up in InitializeGridEditor;
				// leaving edit mode after each change makes the cell's display editor show the new
				// path.
				case nameof(SystemSettingViewModel.DataDirectory):
				case nameof(SystemSettingViewModel.ReportDirectory):
				{
					#region - 文字列編集がセルのパレットに映るように -

					// 編集モードを終了する
					this.EditGrid.PerformAction(UltraGridAction.ExitEditMode);

					#endregion - 文字列編集がセルのパレットに映るように -
					// Any other key falls through, so its change is committed later by the grid's
					// normal update timing.
					break;
				}
			}
		}

		/// <summary>
		/// 入力グリッドのセルが選択されたあとに発生します。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void EditGrid_AfterCellListCloseUp(object sender, CellEventArgs e)
		{
			// ValueListの場合は、ここで SystemSettingViewModel に伝えないと反映されないっぽい
			e.Cell.Row.Update();
        }

        /// <summary>
        /// 課金単価の設定グリッドのセルがアクティブになったあとに発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void ChargingUnitPriceGrid_AfterCellActivate(object sender, EventArgs e)
		{
			// アクティブな行から選択中の単価ビューモデルを取得し
			// 設定ビューモデルに登録
			var active = this.ChargingUnitPriceGrid.ActiveCell.Row.ListObject as ChargingUnitPriceViewModel;
			// The cast uses as, so if the active row's ListObject is not a
			// ChargingUnitPriceViewModel the selection becomes null; EditUnitPrice later works
			// from this SelectedUnitPrice.
			this.viewModel.SelectedUnitPrice = active;
        }

        /// <summary>
        /// 課金単価の設定グリッドのボタンをクリックしたときに発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void ChargingUnitPriceGrid_ClickCellButton(object sender, CellEventArgs e)
		{
			// 編集を開始する
			this.presenter.EditUnitPrice();
		}

		#endregion - イベントハンドラ -

		#region - 初期化メソッド -

		/// <summary>
		/// フォームが読み込まれるときに発生します。
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLoad(EventArgs e)
		{
			// Base load runs first; then the data source, presenter and bindings are set up in
			// that order, because the presenter gives the view model to ShowViewModel and the
			// bindings use MasterBindingSource.
			base.OnLoad(e);

            // データ ソースの生成
            this.InitializeDataSource();
			// プレゼンター生成と初期化
			this.InitializePresenter();
			// バインド対象オブジェクト生成
			this.InitializeBinding();
		}

		#endregion - 初期化メソッド -

		#region - プレゼンター参照メソッド -

		/// <summary>
		/// データ ソースを初期化します。
		/// </summary>
		private void InitializeDataSource()
		{
			// An empty typed list lets the grid build its band from SystemSettingViewModel
			// properties, which raises InitializeLayout and InitializeGridEditor, before the real
			// Items binding replaces the source.
			this.EditGrid.DataSource = new List<SystemSettingViewModel>();
		}

		/// <summary>
		/// プレゼンターを初期化します。
		/// </summary>
		private void InitializePresenter()
		{
			// The form passes itself as every view interface the presenter calls back through,
			// together with the setting given to the constructor.
			this.presenter = new SystemRegisterPresenter(this, this.setting);
			// Initialize is expected to call ShowViewModel, because InitializeBinding, which runs
			// next, binds to MasterBindingSource.
			this.presenter.Initialize();
		}

		/// <summary>
		/// バインド対象オブジェクトを初期化する
		/// </summary>
		private void InitializeBinding()
		{
			// All bindings go through the binding source rather than the view model itself, so
			// replacing its DataSource in ShowViewModel rebinds every control at once.
			var source = this.MasterBindingSource;

			// ボタンの活性状態をビューモデルのプロパティにバインドします。
			this.FileRegisterToolStripMenuItem.DataBindings.Add(
				"Enabled", source, nameof(SystemRegisterViewModel.CanRegister), false, DataSourceUpdateMode.OnPropertyChanged);
			// The menu item and toolbar button for register share the CanRegister flag, so they
			// are enabled and disabled together.
			this.RegisterToolStripButton.DataBindings.Add(
				"Enabled", source, nameof(SystemRegisterViewModel.CanRegister), false, DataSourceUpdateMode.OnPropertyChanged);
			// The connect menu item and button are tied to CanConnect in the same way.
			this.ExecuteConnectToolStripMenuItem.DataBindings.Add(
				"Enabled", source, nameof(SystemRegisterViewModel.CanConnect), false, DataSourceUpdateMode.OnPropertyChanged);
			this.ConnectToolStripButton.DataBindings.Add(
				"Enabled", source, nameof(SystemRegisterViewModel.CanConnect), false, DataSourceUpdateMode.OnPropertyChanged);
			// グリッドのデータソースをビューモデルの表示対象プロパティにバインドします。
			this.EditGrid.DataBindings.Add(
				"DataSource", source, nameof(SystemRegisterViewModel.Items), false, DataSourceUpdateMode.OnPropertyChanged);
			// Each UnitPrices entry is one row, and SetUnitPriceEnabled relies on that row order
			// matching its appearance list.
			this.ChargingUnitPriceGrid.DataBindings.Add(
				"DataSource", source, nameof(SystemRegisterViewModel.UnitPrices), false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// 入力グリッドのエディタを初期化します。
        /// </summary>
		private void InitializeGridEditor()
		{
			// The grid shows a single band (ViewStyle.SingleBand), so Bands[0] holds every column.
			var columns = this.EditGrid.DisplayLayout.Bands[0].Columns;

			// BrowseBoxの埋め込み設定
			columns[nameof(SystemSettingViewModel.DataDirectory)].Editor
				= new BrowseBoxEditor(this.RenderingDataDirectoryBrowseBox, this.EditingDataDirectoryBrowseBox);
			// Each BrowseBoxEditor pairs a display browse box with an editing browse box; both are
			// designer controls placed on SystemDataPanel.
			columns[nameof(SystemSettingViewModel.ReportDirectory)].Editor
				= new BrowseBoxEditor(this.RenderingReportDirectoryBrowseBox, this.EditingReportDirectoryBrowseBox);
			// The pulse-constant format adds the configured unit to one decimal place, so 2.5 with
			// unit "kWh/pulse" shows as "2.5 kWh/pulse".
			columns[nameof(SystemSettingViewModel.PulseConstant)].Format
				= "#0.0 " + DomainContext.DefaultSetting.PulseConstantUnit;
		}

		#endregion - プレゼンター参照メソッド -

		#region - ISystemRegisterView メンバ - 

		/// <summary>
		/// ビューモデルを表示します。
		/// </summary>
		/// <param name="viewModel">ビューモデル</param>
		void ISystemRegisterView.ShowViewModel(SystemRegisterViewModel viewModel)
		{
			// Setting the binding source here refreshes the Enabled and DataSource bindings made
			// in InitializeBinding.
			this.MasterBindingSource.DataSource = viewModel;
			// The click handlers read CanRegister and CanConnect from this stored reference.
			this.viewModel = viewModel;
		}

		/// <summary>
		/// 単価設定ダイアログ画面に、課金単価設定ビューモデルを表示します。
		/// </summary>
		/// <param name="viewModel">課金単価設定ビューモデル</param>
		/// <returns>OK を押下した場合は true</returns>
		bool ISystemRegisterView.ShowUnitPriceDialog(ChargingUnitPriceViewModel viewModel)
		{
			// The dialog edits the given ChargingUnitPriceViewModel and is disposed once it
			// closes.
			using(var dialog = new ChargingUnitPriceDialog(viewModel))
			{
				// Any result other than OK, including closing the window, returns false.
				return dialog.ShowDialog(this) == DialogResult.OK;
			}
		}

		/// <summary>
		/// （入力用のDBに）登録する前に確認メッセージを表示します。
		/// </summary>
		/// <returns></returns>
		Presenter.Confirmation<bool> ISettingRegisterView.ConfirmRegister()
		{
			// M010 offers Yes, No and Cancel, and the two flags below encode all three answers.
			var result = this.MessageManager.Show(MessageID.M010, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			// Yes gives Confirmed=true and Content=false, Cancel gives Confirmed=false and
			// Content=true, and No gives false for both.
			return new Presenter.Confirmation<bool>
				   {
					   Confirmed = result == DialogResult.Yes,
					   Content   = result == DialogResult.Cancel
                   };
        }

		/// <summary>
		/// （使用中のDBに）反映する前に確認メッセージを表示します。
		/// </summary>
		/// <returns></returns>
		Presenter.Confirmation<bool> ISettingRegisterView.ConfirmUpdate(bool connectRequired)
		{
			// When a connection is required the M011 prompt is used instead of M008; the answers
			// map to the same pair of flags as ConfirmRegister.
			var messageID = connectRequired ? MessageID.M011 : MessageID.M008;
			var result    = this.MessageManager.Show(messageID, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			return new Presenter.Confirmation<bool>
				   {
					   Confirmed = result == DialogResult.Yes,
					   Content   = result == DialogResult.Cancel
                   };
        }

		/// <summary>
		/// 未登録のデータを破棄する前に確認メッセージを表示します。
		/// </summary>
		/// <returns></returns>
		bool ISystemRegisterView.ConfirmDiscard()
		{
			// Only Yes allows the discard; No, or closing the box, keeps the unregistered data.
			return this.MessageManager.Show(MessageID.M002, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		/// <summary>
		/// 登録が完了したことを伝えます。
		/// </summary>
		void ISystemRegisterView.EndRegister()
		{
			// When this form is shown modally, setting DialogResult closes it, and that close goes
			// through FormClosing and so through CloseRegistration.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 進捗状況ダイアログを表示し、接続確認を開始します。
		/// </summary>
		void ISystemRegisterView.StartConnect()
		{
			// 進捗状況表示  →  進捗確認
			this.dialog =  new DownloadDialog(progress => this.presenter.Connect(progress), this.presenter.CancelProcess)
						   {
							   Message = this.MessageManager.GetMessage(MessageID.M803)
                           };
			// ShowDialog blocks here while the progress dialog runs presenter.Connect with its
			// progress object; presenter.CancelProcess is passed as the dialog's cancel callback.
			this.dialog.ShowDialog(this);
		}

		/// <summary>
		/// 進捗状況ダイアログを閉じ、接続確認の終了を通知します。
		/// </summary>
		void ISystemRegisterView.EndConnect()
		{
			// 進捗ダイアログを消す
			this.dialog.Hide();
			// The progress dialog is hidden before the completion message M009 is shown; the
			// dialog is not disposed, and the field keeps referring to it.
			this.MessageManager.Show(MessageID.M009, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		#endregion - ISystemRegisterView メンバ - 

		#region - IManualRunnableView メンバ - 

		/// <summary>
		/// 禁止時間帯である旨の警告を表示します。
		/// </summary>
		void IManuallyRunnableView.ShowProhibitedTimeWarning()
		{
			// A fixed warning, M004, is shown for the prohibited time window.
			this.MessageManager.Show(MessageID.M004, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// 操作に関する警告を表示します。
		/// </summary>
		/// <param name="messageID">メッセージID</param>
		void IManuallyRunnableView.ShowOperationWarning(MessageID messageID)
		{
			// The presenter chooses the message, and the view always shows it with an OK button
			// and a warning icon.
			this.MessageManager.Show(messageID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

        #endregion - IManualRunnableView メンバ - 

        #region - ISystemRegisterView メンバ - 

        /// <summary>
        /// システムの種類リストを設定します。
        /// </summary>
        /// <param name="systemTypeViewModel">システムの種類ビューモデル</param>
		void ISystemRegisterView.SetSystemTypeList(ValueListViewModel systemTypeViewModel)
        {
			// システムの種類リストに値を入れる
			this.EditGrid.AddOrUpdateValueList(systemTypeViewModel);
			// 新しい行では systemCategory の ValueList を使用するように
			this.EditGrid.InitializeLayout += (_, __) =>
            {
				// Runs on each later InitializeLayout, so the SystemCategory column is bound again
				// to the list's key whenever the layout is rebuilt.
				this.EditGrid.AllocateValueList(nameof(SystemSettingViewModel.SystemCategory), systemTypeViewModel.Key);
            };
        }

		/// <summary>
		/// 形名リストを設定します。
		/// </summary>
		/// <param name="modelNameViewModel">形名ビューモデル</param>
		void ISystemRegisterView.SetModelNameList(ValueListViewModel modelNameViewModel)
        {
			// 形名リストに値を入れる
			this.EditGrid.AddOrUpdateValueList(modelNameViewModel);
			// 新しい行では systemModel の ValueList を使用するように
			if(this.EditGrid.DisplayLayout.Bands[0].Columns.Exists(nameof(SystemSettingViewModel.SystemModel)))
            {
            	// 更新要求されたタイミングで、layout の初期化は済んでいる
            	this.EditGrid.AllocateValueList(nameof(SystemSettingViewModel.SystemModel), modelNameViewModel.Key);
            }
			else
            {
            	// 初めて列が作られるタイミングで initialize が呼ばれる
            	// 全行で設定できるように、initializeLayout で設定を行う
            	this.EditGrid.InitializeLayout += (_, __) =>
            	{
            		// No SystemModel column exists yet, so the value list is assigned when
            		// InitializeLayout creates the columns.
            		this.EditGrid.AllocateValueList(nameof(SystemSettingViewModel.SystemModel), modelNameViewModel.Key);
            	};
            }
        }

		/// <summary>
		/// 入力グリッドの要素の見た目を設定します。
		/// </summary>
		/// <param name="appearance">見た目用ビューモデル</param>
		void ISystemRegisterView.SetItemAppearance(SystemRegisterItemViewModel appearance)
		{
			// レイアウトが無い場合は何もしない
			if(this.EditGrid.DisplayLayout == null) return;
			// アイテムの見た目を設定する
			this.SetItemEnabled(appearance);
			// リストの見た目を設定する
			this.SetValueList(appearance);
		}

        /// <summary>
        /// 課金単価設定の見た目を設定します。
        /// </summary>
        /// <param name="appearances">見た目用ビューモデル</param>
		void ISystemRegisterView.SetUnitPriceAppearance(IEnumerable<ChargingRegisterItemViewModel> appearances)
		{
			// レイアウトが無い場合は何もしない
			if(this.EditGrid.DisplayLayout == null) return;
			// 要素の見た目を更新する
			this.SetUnitPriceEnabled(appearances);
		}

        /// <summary>
        /// システム入力要素の活性状態と背景色を設定します。
        /// </summary>
        /// <param name="appearance">見た目用ビューモデル</param>
		private void SetItemEnabled(SystemRegisterItemViewModel appearance)
		{
			// The column set gives the property names to look up: only columns whose key matches a
			// property on the appearance view model are changed.
			var columns = this.EditGrid.DisplayLayout.Bands[0].Columns;

			var itemEnabled = appearance;
			// A column key such as "TaxRate" resolves to appearance.TaxRate; keys with no matching
			// property drop out at the null filter.
			var settings = columns
						   .OfType<UltraGridColumn>()
						   .Select(c => c.Key)
						   .Select(key => appearance.GetType().GetProperty(key))
						   .Where(prop => prop != null)
						   .Select(prop =>
								   {
									   // Each matched property must hold an ItemAppearance; any
									   // other type would make this cast throw.
									   var item = (ItemAppearance) prop.GetValue(itemEnabled, null);
									   // Enabled becomes a column activation, which can be null,
									   // and Dirty becomes the background colour.
									   return new {Key = prop.Name, Activation = this.GetActivation(item.Enabled), Color = this.GetBackgroundColor(item.Dirty)};
                                   });
			foreach(var setting in settings)
			{
				// A null activation (Trivalent neither True nor False) leaves the column's current
				// CellActivation as it is.
				if(setting.Activation != null)
				{
                    // Activation is set on the column, so it applies to the cell in every row.
                    columns[setting.Key].CellActivation = (Activation) setting.Activation;
				}
				// The colour is applied only to the active row's cell; Maybe gives null when there
				// is no active row or no cell for that key.
				var cell = this.EditGrid.DisplayLayout
								   .Maybe(l => l.ActiveRow, null)
								   .Maybe(r => r.Cells, null)
								   .Maybe(c => c[setting.Key], null);
				if(cell != null)
				{
					// Both the normal and the active appearance are set, so the dirty highlight
					// also shows while the cell has focus.
					cell.Appearance.BackColor     = setting.Color;
					cell.ActiveAppearance.BackColor = setting.Color;
				}
			}
		}

		/// <summary>
		/// 課金単価設定要素の活性状態と背景色を設定します。
		/// </summary>
		/// <param name="appearances">見た目用ビューモデル</param>
		private void SetUnitPriceEnabled(IEnumerable<ChargingRegisterItemViewModel> appearances)
        {
			// Appearance i is applied to row i of ChargingUnitPriceGrid, so the sequence must not
			// hold more items than the grid has rows.
			appearances.Iterate((appearance, i) =>
								{
									// UI 更新

									var row = this.ChargingUnitPriceGrid.Rows[i];

									var columns = this.ChargingUnitPriceGrid.DisplayLayout.Bands[0].Columns;

									var itemEnabled = appearance;
									// The key-to-property lookup works as in SetItemEnabled, and
									// adds two colours for the cell's button gradient.
									var settings = columns
												   .OfType<UltraGridColumn>()
												   .Select(c => c.Key)
												   .Select(key => appearance.GetType().GetProperty(key))
												   .Where(prop => prop != null)
												   .Select(prop =>
														   {
															   var item = (ItemAppearance) prop.GetValue(itemEnabled, null);
															   return new {Key = prop.Name, Activation = this.GetActivation(item.Enabled), Color = this.GetBackgroundColor(item.Dirty), Button = this.GetButtonColor(item.Dirty), Button2 = this.GetButtonColor2(item.Dirty)};
                                                           });
									foreach(var setting in settings)
									{
										if(setting.Activation != null)
										{
											// This again sets the whole column, so when items
											// disagree the last one in the loop decides the
											// column's activation.
											columns[setting.Key].CellActivation = (Activation) setting.Activation;
										}
										var cell = row.Cells[setting.Key];
										// Unlike SetItemEnabled, colours go to this row's cell
										// even when it is not the active row.
										cell.Appearance.BackColor       = setting.Color;
										cell.ActiveAppearance.BackColor   = setting.Color;
										// The button uses a two-colour gradient: LemonChiffon to
										// Khaki when dirty, otherwise ControlLight to Control.
										cell.ButtonAppearance.BackColor   = setting.Button;
										cell.ButtonAppearance.BackColor2 = setting.Button2;
                                    }
								});
        }

		/// <summary>
		/// システム入力要素のリストの見た目を設定します。
		/// </summary>
		/// <param name="appearance">見た目用ビューモデル</param>
		private void SetValueList(SystemRegisterItemViewModel appearance)
		{
			// 分類項目-1, 分類項目-2 の ValueList
			this.EditGrid.AddOrUpdateValueList(appearance.Summary1GroupKey1UnitItems);
			// Each group-key list is added to, or replaces, the grid value list with the same key;
			// the designer created lists with these four keys.
			this.EditGrid.AddOrUpdateValueList(appearance.Summary1GroupKey2UnitItems);
			this.EditGrid.AddOrUpdateValueList(appearance.Summary2GroupKey1UnitItems);
			this.EditGrid.AddOrUpdateValueList(appearance.Summary2GroupKey2UnitItems);
		}

        /// <summary>
        /// Trivalent列挙型から UltraGridColumn の Activation に変換します。
        /// </summary>
		/// <param name="enabled">3値型の活性状態</param>
        private Activation? GetActivation(Trivalent enabled)
		{
			// Maps the three-valued enabled flag to a grid activation, with null meaning "leave as
			// is".
			switch(enabled)
			{
				case Trivalent.False:
					// False makes the cells disabled, so they can be neither edited nor activated.
					return Activation.Disabled;

				case Trivalent.True:
					// True allows full editing.
					return Activation.AllowEdit;

				default:
					// Any other Trivalent value gives null, which the callers skip.
					return null;
            }
        }

 		/// <summary>
		/// 入力値が違っている場合は黄色に、初期値である場合は白色に換算します。
		/// </summary>
		/// <param name="dirty">過去に確定された値とは異なることを表す値</param>
		/// <returns>入力フォームの背景色</returns>
		private Color GetBackgroundColor(bool dirty)
		{
			// Dirty values get the LemonChiffon background, and clean ones use the system window
			// colour.
			return dirty ? Color.LemonChiffon : SystemColors.Window;
        }

        /// <summary>
        /// 入力値が違っている場合は黄色に、初期値である場合は灰色に換算します。
        /// </summary>
        /// <param name="dirty">過去に確定された値とは異なることを表す値</param>
        /// <returns>入力フォームの背景色</returns>
        private Color GetButtonColor(bool dirty)
		{
			// Start colour of the button gradient; BackColor2 comes from GetButtonColor2.
			return dirty ? Color.LemonChiffon : SystemColors.ControlLight;
        }

        /// <summary>
        /// 入力値が違っている場合は黄色に、初期値である場合は灰色に換算します。
        /// </summary>
        /// <param name="dirty">過去に確定された値とは異なることを表す値</param>
        /// <returns>入力フォームの背景色</returns>
        private Color GetButtonColor2(bool dirty)
		{
			// End colour of the button gradient; a clean button matches the designer's default
			// CellButtonAppearance gradient.
			return dirty ? Color.Khaki : SystemColors.Control;
        }

        #endregion - ISystemRegisterView メンバ - 

        #region - 共通メソッド - 

        /// <summary>
        /// 実行エラーの通知
        /// </summary>
        /// <param name="ex">発生した例外</param>
		void ISystemRegisterView.ShowConnectingError(AggregateException ex)
        {
			// Flatten unwraps nested AggregateExceptions, so an aggregate that wraps another
			// aggregate holding two errors shows two message boxes, one after another.
			foreach(var e in ex.Flatten().InnerExceptions)
			{
				// Each message box uses the form's title as its caption and is modal to this form.
				MessageBox.Show(this, e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 進捗表示を停止します。
        /// </summary>
        void ISystemRegisterView.CancelProcess()
        {
			// 進捗ダイアログを消す
			this.dialog.Hide();
        }

		#endregion - 共通メソッド - 
    }
}
