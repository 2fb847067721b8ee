namespace Midarel.RCS
{
	partial class DownloadDialog
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.CancelActionButton = new System.Windows.Forms.Button();
			this.MessageLabel = new System.Windows.Forms.Label();
			this.DownloadProgressBar = new System.Windows.Forms.ProgressBar();
			this.ProgressInformationPanel = new System.Windows.Forms.Panel();
			this.ContentsPanel = new System.Windows.Forms.Panel();
			this.ProgressInformationPanel.SuspendLayout();
			this.ContentsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// CancelActionButton
			// 
			this.CancelActionButton.AutoSize = true;
			this.CancelActionButton.Location = new System.Drawing.Point(113, 31);
			this.CancelActionButton.Name = "CancelActionButton";
			this.CancelActionButton.Size = new System.Drawing.Size(75, 23);
			this.CancelActionButton.TabIndex = 0;
			this.CancelActionButton.Text = "実行中止";
			this.CancelActionButton.UseVisualStyleBackColor = true;
			this.CancelActionButton.Click += new System.EventHandler(this.CancelActionButton_Click);
			// 
			// MessageLabel
			// 
			this.MessageLabel.AutoEllipsis = true;
			this.MessageLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.MessageLabel.Location = new System.Drawing.Point(0, 0);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Size = new System.Drawing.Size(280, 32);
			this.MessageLabel.TabIndex = 1;
			// 
			// DownloadProgressBar
			// 
			this.DownloadProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.DownloadProgressBar.Location = new System.Drawing.Point(0, 35);
			this.DownloadProgressBar.Name = "DownloadProgressBar";
			this.DownloadProgressBar.Size = new System.Drawing.Size(280, 23);
			this.DownloadProgressBar.TabIndex = 2;
			// 
			// ProgressInformationPanel
			// 
			this.ProgressInformationPanel.Controls.Add(this.MessageLabel);
			this.ProgressInformationPanel.Controls.Add(this.DownloadProgressBar);
			this.ProgressInformationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProgressInformationPanel.Location = new System.Drawing.Point(12, 0);
			this.ProgressInformationPanel.Name = "ProgressInformationPanel";
			this.ProgressInformationPanel.Size = new System.Drawing.Size(280, 58);
			this.ProgressInformationPanel.TabIndex = 3;
			// 
			// ContentsPanel
			// 
			this.ContentsPanel.Controls.Add(this.ProgressInformationPanel);
			this.ContentsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ContentsPanel.Location = new System.Drawing.Point(0, 77);
			this.ContentsPanel.Name = "ContentsPanel";
			this.ContentsPanel.Padding = new System.Windows.Forms.Padding(12, 0, 12, 22);
			this.ContentsPanel.Size = new System.Drawing.Size(304, 80);
			this.ContentsPanel.TabIndex = 4;
			// 
			// DownloadDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(304, 157);
			this.ControlBox = false;
			this.Controls.Add(this.ContentsPanel);
			this.Controls.Add(this.CancelActionButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DownloadDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "実行中";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadDialog_FormClosing);
			this.Shown += new System.EventHandler(this.DownloadDialog_Shown);
			this.ProgressInformationPanel.ResumeLayout(false);
			this.ContentsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// 実行を中止するボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button CancelActionButton;

		/// <summary>
		/// ユーザインターフェイスに表示するメッセージを表示するラベルを取得します。
		/// </summary>
		private System.Windows.Forms.Label MessageLabel;

		/// <summary>
		/// 進捗状況を取得します。
		/// </summary>
		private System.Windows.Forms.ProgressBar DownloadProgressBar;

		/// <summary>
		/// 進捗情報のパネルを取得します。
		/// </summary>
		private System.Windows.Forms.Panel ProgressInformationPanel;

		/// <summary>
		/// ダウンロードダイアログのコンテンツのパネルを取得します。
		/// </summary>
		private System.Windows.Forms.Panel ContentsPanel;
	}
}
