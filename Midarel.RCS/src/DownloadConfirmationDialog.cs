using System.Windows.Forms;
using Midarel.RCS.Presenter;

namespace Midarel.RCS
{
	/// <summary>
	/// データ取得と帳票作成の開始を確認し、未取得のデータのみを取得するか、すべてのデータを取得し直す（新規取得）かを選択させるダイアログです。
	/// </summary>
	public partial class DownloadConfirmationDialog : BaseWindow
	{
		/// <summary>
		/// データ取得確認ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		public DownloadConfirmationDialog()
			: base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// 新規取得を選択できるかどうかを指定して、データ取得確認ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="allowNewDownload">新規取得（すべてのデータの再取得）を選択できるかどうか</param>
		public DownloadConfirmationDialog(bool allowNewDownload)
			: this() {
			// Without a new download (create all) nothing is fetched, so the choice is not offered.
			this.DownloadAllRadioButton.Enabled = allowNewDownload;
			this.DownloadGroupBox.Visible = allowNewDownload;
		}

		/// <summary>
		/// データ取得と帳票作成の開始を確認します。
		/// </summary>
		/// <param name="owner">ダイアログの親ウィンドウ</param>
		/// <param name="allowNewDownload">新規取得を選択できるかどうか</param>
		/// <returns>Confirmed は開始が確認されたかどうか、Content は新規取得（すべてのデータを取得し直す）が選択されたかどうか</returns>
		public static Confirmation<bool> Confirm(IWin32Window owner, bool allowNewDownload)
		{
			using (var dialog = new DownloadConfirmationDialog(allowNewDownload)) {
				bool confirmed = dialog.ShowDialog(owner) == DialogResult.OK;
				return new Confirmation<bool>
				{
					Confirmed = confirmed,
					Content = confirmed && dialog.DownloadAllRadioButton.Enabled && dialog.DownloadAllRadioButton.Checked,
					Title = dialog.Text,
				};
			}
		}
	}
}
