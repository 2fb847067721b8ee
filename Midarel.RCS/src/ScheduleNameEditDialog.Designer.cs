namespace Midarel.RCS
{
	partial class ScheduleNameEditDialog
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
			this.NameLabel = new System.Windows.Forms.Label();
			this.NameTextBox = new System.Windows.Forms.TextBox();
			this.OKActionButton = new System.Windows.Forms.Button();
			this.CancelActionButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// NameLabel
			// 
			this.NameLabel.AutoSize = true;
			this.NameLabel.Location = new System.Drawing.Point(12, 15);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(89, 12);
			this.NameLabel.TabIndex = 0;
			this.NameLabel.Text = "スケジュール名称";
			// 
			// NameTextBox
			// 
			this.NameTextBox.Location = new System.Drawing.Point(12, 33);
			this.NameTextBox.Name = "NameTextBox";
			this.NameTextBox.Size = new System.Drawing.Size(260, 19);
			this.NameTextBox.TabIndex = 1;
			// 
			// OKActionButton
			// 
			this.OKActionButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKActionButton.Location = new System.Drawing.Point(116, 66);
			this.OKActionButton.Name = "OKActionButton";
			this.OKActionButton.Size = new System.Drawing.Size(75, 23);
			this.OKActionButton.TabIndex = 2;
			this.OKActionButton.Text = "OK";
			this.OKActionButton.UseVisualStyleBackColor = true;
			// 
			// CancelActionButton
			// 
			this.CancelActionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelActionButton.Location = new System.Drawing.Point(197, 66);
			this.CancelActionButton.Name = "CancelActionButton";
			this.CancelActionButton.Size = new System.Drawing.Size(75, 23);
			this.CancelActionButton.TabIndex = 3;
			this.CancelActionButton.Text = "キャンセル";
			this.CancelActionButton.UseVisualStyleBackColor = true;
			// 
			// ScheduleNameEditDialog
			// 
			this.AcceptButton = this.OKActionButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.CancelActionButton;
			this.ClientSize = new System.Drawing.Size(284, 101);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.NameTextBox);
			this.Controls.Add(this.OKActionButton);
			this.Controls.Add(this.CancelActionButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScheduleNameEditDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "スケジュール名称の設定";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// 名称の見出しのラベルを取得します。
		/// </summary>
		private System.Windows.Forms.Label NameLabel;

		/// <summary>
		/// 名称を入力するテキストボックスを取得します。
		/// </summary>
		private System.Windows.Forms.TextBox NameTextBox;

		/// <summary>
		/// 入力を確定するボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button OKActionButton;

		/// <summary>
		/// 入力を取り消すボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button CancelActionButton;
	}
}
