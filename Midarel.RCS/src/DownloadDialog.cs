/*
 * Shows progress for work supplied as a delegate and lets the user cancel it. When the form is
 * shown, a Progress bound to this form is created and handed to the handler. Each report it raises
 * updates the bar and the label, then forces a repaint and pumps messages. The cancel button
 * disables itself and calls cancelHandler.
 */
using System;
using System.Windows.Forms;
using Midarel.RCS.Progress;

namespace Midarel.RCS
{
	/// <summary>
	/// ダウンロード実行中のキャンセルが可能なウィンドウです。
	/// </summary>
	public partial class DownloadDialog : BaseWindow
	{
		/// <summary>
		/// Set only by the two-argument constructor; with the parameterless one it stays null and
		/// Shown starts no work.
		/// </summary>
		Action<Progress.IProgress<ProgressInfo>> handler;
		Action cancelHandler;

		/// <summary>
		/// 指定された処理のキャンセルが可能な、ダウンロードダイアログの新しいインスタンスを初期化します。
		/// </summary>
		public DownloadDialog()
			: base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// 指定された処理のキャンセルが可能な、ダウンロードダイアログの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="handler"></param>
		/// <param name="cancelHandler"></param>
		public DownloadDialog(Action<Progress.IProgress<ProgressInfo>> handler, Action cancelHandler)
			: this() {
			this.handler = handler;
			this.cancelHandler = cancelHandler;
		}
		#region プロパティの定義
		/// <summary>
		/// ダウンロードダイアログのメッセージを取得または設定します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Message {
			get { return this.MessageLabel.Text; }
			set {
				this.MessageLabel.Text = value;
			}
		}

		/// <summary>
		/// 実行中止ボタンを表示するかどうかを取得または設定します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool Cancelable {
			get { return this.CancelActionButton.Visible; }
			set { this.CancelActionButton.Visible = value; }
		}
		#endregion

		/// <summary>
		/// 指定されたハンドラにより規定されている処理を実行します。
		/// </summary>
		/// <param name="sender">イベントの送信者</param>
		/// <param name="e">イベント情報</param>
		private void DownloadDialog_Shown(object sender, EventArgs e)
		{
			var handler = this.handler;
			if (handler != null) {
				// ChangeProgress is subscribed before the handler runs, so even the first report
				// reaches the bar.
				var expression = new Progress.Progress<ProgressInfo>(this);
				expression.ProgressChanged += new Progress.Progress<ProgressInfo>.ProgressEventHandler((s, value) => ChangeProgress(value));
				// The work starts from the Shown event, so the dialog is already visible when it
				// begins.
				this.handler(expression);
			}
		}

		/// <summary>
		/// ダウンロードダイアログが閉じる操作を実行した場合、アプリケーションUIが無反応になっているように見える問題の回避処理を実行します。
		/// </summary>
		/// <param name="sender">イベントの送信者</param>
		/// <param name="e">イベント情報</param>
		private void DownloadDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.RefreshForcibly();
		}

		/// <summary>
		/// ダウンロードダイアログの実行中止を指定する操作の実行時の処理を実行します。
		/// </summary>
		/// <param name="sender">イベントの送信者</param>
		/// <param name="e">イベント情報</param>
		private void CancelActionButton_Click(object sender, EventArgs e)
		{
			// Disabling first means a second click, which DoEvents could process while the cancel
			// runs, cannot call cancelHandler again.
			this.CancelActionButton.Enabled = false;
			cancelHandler.Invoke();
		}

		/// <summary>
		/// 進捗を変更します。
		/// </summary>
		/// <param name="value">ユーザインターフェイスに表示する進捗の情報</param>
		private void ChangeProgress(ProgressInfo value)
		{
			// Percentage goes straight into ProgressBar.Value, which throws
			// ArgumentOutOfRangeException outside Minimum..Maximum (by default 0..100).
			this.DownloadProgressBar.Value = value.Percentage;
			// A blank or whitespace message keeps the previous text; a report of 40 with an empty
			// message only moves the bar.
			if (!string.IsNullOrWhiteSpace(value.Message)) {
				this.Message = value.Message;
			}
			this.RefreshForcibly();
		}

		/// <summary>
		/// ユーザインターフェイスの再描画を促した上で、10 ミリ秒間、処理を中断します。
		/// </summary>
		private void RefreshForcibly()
		{
			this.Refresh();
			// Pumping messages here lets the cancel button's click run while the work is still in
			// progress.
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
	}
}
