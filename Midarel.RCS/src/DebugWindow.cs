using System;
using System.Windows.Forms;
using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS
{
	/// <summary>
	/// 隠しモードで、バックグラウンドの処理が出力するデバッグログを表示するウィンドウです。
	/// </summary>
	public partial class DebugWindow : BaseWindow, IDebugView
	{
		DebugPresenter presenter;

		/// <summary>
		/// デバッグウィンドウの新しいインスタンスを初期化します。
		/// </summary>
		public DebugWindow()
			: base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// ログの収集を開始します。ログは 1 秒ごとに先頭へ追加されます。
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The presenter marshals its list updates through this window, so it starts once the
			// handle exists.
			this.presenter = new DebugPresenter(this, this);
			this.presenter.Initialize();
		}

		/// <summary>
		/// ログの収集を終了します。
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.presenter != null) {
				this.presenter.Terminate();
				this.presenter = null;
			}
			base.OnFormClosed(e);
		}

		void IDebugView.ShowViewModel(DebugViewModel dataSource)
		{
			this.MasterBindingSource.DataSource = dataSource;
			this.ItemsBindingSource.DataSource = this.MasterBindingSource;
			this.ItemsBindingSource.DataMember = "Items";
			this.LogGrid.DataSource = this.ItemsBindingSource;
		}
	}
}
