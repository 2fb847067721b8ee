namespace Midarel.RCS
{
	partial class DownloadConfirmationDialog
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
			this.MessageLabel = new System.Windows.Forms.Label();
			this.DownloadGroupBox = new System.Windows.Forms.GroupBox();
			this.DownloadNewRadioButton = new System.Windows.Forms.RadioButton();
			this.DownloadAllRadioButton = new System.Windows.Forms.RadioButton();
			this.OKActionButton = new System.Windows.Forms.Button();
			this.CancelActionButton = new System.Windows.Forms.Button();
			this.DownloadGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// MessageLabel
			// 
			this.MessageLabel.AutoSize = true;
			this.MessageLabel.Location = new System.Drawing.Point(12, 15);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Size = new System.Drawing.Size(197, 12);
			this.MessageLabel.TabIndex = 0;
			this.MessageLabel.Text = "帳票を作成します。よろしいですか？";
			// 
			// DownloadGroupBox
			// 
			this.DownloadGroupBox.Controls.Add(this.DownloadNewRadioButton);
			this.DownloadGroupBox.Controls.Add(this.DownloadAllRadioButton);
			this.DownloadGroupBox.Location = new System.Drawing.Point(12, 38);
			this.DownloadGroupBox.Name = "DownloadGroupBox";
			this.DownloadGroupBox.Size = new System.Drawing.Size(280, 70);
			this.DownloadGroupBox.TabIndex = 1;
			this.DownloadGroupBox.TabStop = false;
			this.DownloadGroupBox.Text = "データの取得";
			// 
			// DownloadNewRadioButton
			// 
			this.DownloadNewRadioButton.AutoSize = true;
			this.DownloadNewRadioButton.Checked = true;
			this.DownloadNewRadioButton.Location = new System.Drawing.Point(15, 20);
			this.DownloadNewRadioButton.Name = "DownloadNewRadioButton";
			this.DownloadNewRadioButton.Size = new System.Drawing.Size(167, 16);
			this.DownloadNewRadioButton.TabIndex = 0;
			this.DownloadNewRadioButton.TabStop = true;
			this.DownloadNewRadioButton.Text = "未取得のデータのみ取得する";
			this.DownloadNewRadioButton.UseVisualStyleBackColor = true;
			// 
			// DownloadAllRadioButton
			// 
			this.DownloadAllRadioButton.AutoSize = true;
			this.DownloadAllRadioButton.Location = new System.Drawing.Point(15, 43);
			this.DownloadAllRadioButton.Name = "DownloadAllRadioButton";
			this.DownloadAllRadioButton.Size = new System.Drawing.Size(233, 16);
			this.DownloadAllRadioButton.TabIndex = 1;
			this.DownloadAllRadioButton.Text = "すべてのデータを取得し直す（新規取得）";
			this.DownloadAllRadioButton.UseVisualStyleBackColor = true;
			// 
			// OKActionButton
			// 
			this.OKActionButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKActionButton.Location = new System.Drawing.Point(136, 120);
			this.OKActionButton.Name = "OKActionButton";
			this.OKActionButton.Size = new System.Drawing.Size(75, 23);
			this.OKActionButton.TabIndex = 2;
			this.OKActionButton.Text = "OK";
			this.OKActionButton.UseVisualStyleBackColor = true;
			// 
			// CancelActionButton
			// 
			this.CancelActionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelActionButton.Location = new System.Drawing.Point(217, 120);
			this.CancelActionButton.Name = "CancelActionButton";
			this.CancelActionButton.Size = new System.Drawing.Size(75, 23);
			this.CancelActionButton.TabIndex = 3;
			this.CancelActionButton.Text = "キャンセル";
			this.CancelActionButton.UseVisualStyleBackColor = true;
			// 
			// DownloadConfirmationDialog
			// 
			this.AcceptButton = this.OKActionButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.CancelActionButton;
			this.ClientSize = new System.Drawing.Size(304, 155);
			this.Controls.Add(this.MessageLabel);
			this.Controls.Add(this.DownloadGroupBox);
			this.Controls.Add(this.OKActionButton);
			this.Controls.Add(this.CancelActionButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DownloadConfirmationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "帳票作成";
			this.DownloadGroupBox.ResumeLayout(false);
			this.DownloadGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// 確認のメッセージのラベルを取得します。
		/// </summary>
		private System.Windows.Forms.Label MessageLabel;

		/// <summary>
		/// データの取得方法のグループを取得します。
		/// </summary>
		private System.Windows.Forms.GroupBox DownloadGroupBox;

		/// <summary>
		/// 未取得のデータのみを取得する選択肢を取得します。
		/// </summary>
		private System.Windows.Forms.RadioButton DownloadNewRadioButton;

		/// <summary>
		/// すべてのデータを取得し直す（新規取得）選択肢を取得します。
		/// </summary>
		private System.Windows.Forms.RadioButton DownloadAllRadioButton;

		/// <summary>
		/// 開始を確認するボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button OKActionButton;

		/// <summary>
		/// 開始を取り消すボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button CancelActionButton;
	}
}
