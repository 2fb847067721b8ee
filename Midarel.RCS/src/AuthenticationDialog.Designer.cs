namespace Midarel.RCS
{
	partial class AuthenticationDialog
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
			this.PasswordLabel = new System.Windows.Forms.Label();
			this.PasswordTextBox = new System.Windows.Forms.TextBox();
			this.OKActionButton = new System.Windows.Forms.Button();
			this.CancelActionButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// PasswordLabel
			// 
			this.PasswordLabel.AutoSize = true;
			this.PasswordLabel.Location = new System.Drawing.Point(12, 15);
			this.PasswordLabel.Name = "PasswordLabel";
			this.PasswordLabel.Size = new System.Drawing.Size(52, 12);
			this.PasswordLabel.TabIndex = 0;
			this.PasswordLabel.Text = "パスワード";
			// 
			// PasswordTextBox
			// 
			this.PasswordTextBox.Location = new System.Drawing.Point(12, 33);
			this.PasswordTextBox.Name = "PasswordTextBox";
			this.PasswordTextBox.Size = new System.Drawing.Size(220, 19);
			this.PasswordTextBox.TabIndex = 1;
			this.PasswordTextBox.UseSystemPasswordChar = true;
			// 
			// OKActionButton
			// 
			this.OKActionButton.Location = new System.Drawing.Point(76, 66);
			this.OKActionButton.Name = "OKActionButton";
			this.OKActionButton.Size = new System.Drawing.Size(75, 23);
			this.OKActionButton.TabIndex = 2;
			this.OKActionButton.Text = "OK";
			this.OKActionButton.UseVisualStyleBackColor = true;
			this.OKActionButton.Click += new System.EventHandler(this.OKActionButton_Click);
			// 
			// CancelActionButton
			// 
			this.CancelActionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelActionButton.Location = new System.Drawing.Point(157, 66);
			this.CancelActionButton.Name = "CancelActionButton";
			this.CancelActionButton.Size = new System.Drawing.Size(75, 23);
			this.CancelActionButton.TabIndex = 3;
			this.CancelActionButton.Text = "キャンセル";
			this.CancelActionButton.UseVisualStyleBackColor = true;
			// 
			// AuthenticationDialog
			// 
			this.AcceptButton = this.OKActionButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.CancelActionButton;
			this.ClientSize = new System.Drawing.Size(244, 101);
			this.Controls.Add(this.PasswordLabel);
			this.Controls.Add(this.PasswordTextBox);
			this.Controls.Add(this.OKActionButton);
			this.Controls.Add(this.CancelActionButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AuthenticationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "認証";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// パスワードの見出しのラベルを取得します。
		/// </summary>
		private System.Windows.Forms.Label PasswordLabel;

		/// <summary>
		/// パスワードを入力するテキストボックスを取得します。
		/// </summary>
		private System.Windows.Forms.TextBox PasswordTextBox;

		/// <summary>
		/// 入力を照合するボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button OKActionButton;

		/// <summary>
		/// 認証を取り消すボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button CancelActionButton;
	}
}
