namespace Midarel.RCS
{
	partial class BillingCopySpecialIDSelectDialog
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
			this.SpecialFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.Special1CheckBox = new System.Windows.Forms.CheckBox();
			this.Special2CheckBox = new System.Windows.Forms.CheckBox();
			this.Special3CheckBox = new System.Windows.Forms.CheckBox();
			this.Special4CheckBox = new System.Windows.Forms.CheckBox();
			this.Special5CheckBox = new System.Windows.Forms.CheckBox();
			this.OKActionButton = new System.Windows.Forms.Button();
			this.CancelActionButton = new System.Windows.Forms.Button();
			this.SpecialFlowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// SpecialFlowLayoutPanel
			// 
			this.SpecialFlowLayoutPanel.Controls.Add(this.Special1CheckBox);
			this.SpecialFlowLayoutPanel.Controls.Add(this.Special2CheckBox);
			this.SpecialFlowLayoutPanel.Controls.Add(this.Special3CheckBox);
			this.SpecialFlowLayoutPanel.Controls.Add(this.Special4CheckBox);
			this.SpecialFlowLayoutPanel.Controls.Add(this.Special5CheckBox);
			this.SpecialFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.SpecialFlowLayoutPanel.Location = new System.Drawing.Point(12, 12);
			this.SpecialFlowLayoutPanel.Name = "SpecialFlowLayoutPanel";
			this.SpecialFlowLayoutPanel.Size = new System.Drawing.Size(162, 121);
			this.SpecialFlowLayoutPanel.TabIndex = 0;
			this.SpecialFlowLayoutPanel.WrapContents = false;
			// 
			// Special1CheckBox
			// 
			this.Special1CheckBox.AutoSize = true;
			this.Special1CheckBox.Name = "Special1CheckBox";
			this.Special1CheckBox.Size = new System.Drawing.Size(72, 16);
			this.Special1CheckBox.TabIndex = 0;
			this.Special1CheckBox.Tag = 1;
			this.Special1CheckBox.Text = "特異日１";
			this.Special1CheckBox.UseVisualStyleBackColor = true;
			// 
			// Special2CheckBox
			// 
			this.Special2CheckBox.AutoSize = true;
			this.Special2CheckBox.Name = "Special2CheckBox";
			this.Special2CheckBox.Size = new System.Drawing.Size(72, 16);
			this.Special2CheckBox.TabIndex = 1;
			this.Special2CheckBox.Tag = 2;
			this.Special2CheckBox.Text = "特異日２";
			this.Special2CheckBox.UseVisualStyleBackColor = true;
			// 
			// Special3CheckBox
			// 
			this.Special3CheckBox.AutoSize = true;
			this.Special3CheckBox.Name = "Special3CheckBox";
			this.Special3CheckBox.Size = new System.Drawing.Size(72, 16);
			this.Special3CheckBox.TabIndex = 2;
			this.Special3CheckBox.Tag = 3;
			this.Special3CheckBox.Text = "特異日３";
			this.Special3CheckBox.UseVisualStyleBackColor = true;
			// 
			// Special4CheckBox
			// 
			this.Special4CheckBox.AutoSize = true;
			this.Special4CheckBox.Name = "Special4CheckBox";
			this.Special4CheckBox.Size = new System.Drawing.Size(72, 16);
			this.Special4CheckBox.TabIndex = 3;
			this.Special4CheckBox.Tag = 4;
			this.Special4CheckBox.Text = "特異日４";
			this.Special4CheckBox.UseVisualStyleBackColor = true;
			// 
			// Special5CheckBox
			// 
			this.Special5CheckBox.AutoSize = true;
			this.Special5CheckBox.Name = "Special5CheckBox";
			this.Special5CheckBox.Size = new System.Drawing.Size(72, 16);
			this.Special5CheckBox.TabIndex = 4;
			this.Special5CheckBox.Tag = 5;
			this.Special5CheckBox.Text = "特異日５";
			this.Special5CheckBox.UseVisualStyleBackColor = true;
			// 
			// OKActionButton
			// 
			this.OKActionButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKActionButton.Location = new System.Drawing.Point(18, 145);
			this.OKActionButton.Name = "OKActionButton";
			this.OKActionButton.Size = new System.Drawing.Size(75, 23);
			this.OKActionButton.TabIndex = 1;
			this.OKActionButton.Text = "OK";
			this.OKActionButton.UseVisualStyleBackColor = true;
			// 
			// CancelActionButton
			// 
			this.CancelActionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelActionButton.Location = new System.Drawing.Point(99, 145);
			this.CancelActionButton.Name = "CancelActionButton";
			this.CancelActionButton.Size = new System.Drawing.Size(75, 23);
			this.CancelActionButton.TabIndex = 2;
			this.CancelActionButton.Text = "キャンセル";
			this.CancelActionButton.UseVisualStyleBackColor = true;
			// 
			// BillingCopySpecialIDSelectDialog
			// 
			this.AcceptButton = this.OKActionButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.CancelActionButton;
			this.ClientSize = new System.Drawing.Size(186, 180);
			this.Controls.Add(this.SpecialFlowLayoutPanel);
			this.Controls.Add(this.OKActionButton);
			this.Controls.Add(this.CancelActionButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BillingCopySpecialIDSelectDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "コピー先の特異日の選択";
			this.SpecialFlowLayoutPanel.ResumeLayout(false);
			this.SpecialFlowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// コピー先の候補のチェックボックスを並べるパネルを取得します。
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel SpecialFlowLayoutPanel;

		private System.Windows.Forms.CheckBox Special1CheckBox;
		private System.Windows.Forms.CheckBox Special2CheckBox;
		private System.Windows.Forms.CheckBox Special3CheckBox;
		private System.Windows.Forms.CheckBox Special4CheckBox;
		private System.Windows.Forms.CheckBox Special5CheckBox;

		/// <summary>
		/// 選択を確定するボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button OKActionButton;

		/// <summary>
		/// 選択を取り消すボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button CancelActionButton;
	}
}
