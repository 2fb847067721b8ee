namespace Midarel.RCS
{
	partial class BillingCopyDayOfWeekSelectDialog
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
			this.DayOfWeekFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.SundayCheckBox = new System.Windows.Forms.CheckBox();
			this.MondayCheckBox = new System.Windows.Forms.CheckBox();
			this.TuesdayCheckBox = new System.Windows.Forms.CheckBox();
			this.WednesdayCheckBox = new System.Windows.Forms.CheckBox();
			this.ThursdayCheckBox = new System.Windows.Forms.CheckBox();
			this.FridayCheckBox = new System.Windows.Forms.CheckBox();
			this.SaturdayCheckBox = new System.Windows.Forms.CheckBox();
			this.OKActionButton = new System.Windows.Forms.Button();
			this.CancelActionButton = new System.Windows.Forms.Button();
			this.DayOfWeekFlowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// DayOfWeekFlowLayoutPanel
			// 
			this.DayOfWeekFlowLayoutPanel.Controls.Add(this.SundayCheckBox);
			this.DayOfWeekFlowLayoutPanel.Controls.Add(this.MondayCheckBox);
			this.DayOfWeekFlowLayoutPanel.Controls.Add(this.TuesdayCheckBox);
			this.DayOfWeekFlowLayoutPanel.Controls.Add(this.WednesdayCheckBox);
			this.DayOfWeekFlowLayoutPanel.Controls.Add(this.ThursdayCheckBox);
			this.DayOfWeekFlowLayoutPanel.Controls.Add(this.FridayCheckBox);
			this.DayOfWeekFlowLayoutPanel.Controls.Add(this.SaturdayCheckBox);
			this.DayOfWeekFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.DayOfWeekFlowLayoutPanel.Location = new System.Drawing.Point(12, 12);
			this.DayOfWeekFlowLayoutPanel.Name = "DayOfWeekFlowLayoutPanel";
			this.DayOfWeekFlowLayoutPanel.Size = new System.Drawing.Size(162, 167);
			this.DayOfWeekFlowLayoutPanel.TabIndex = 0;
			this.DayOfWeekFlowLayoutPanel.WrapContents = false;
			// 
			// SundayCheckBox
			// 
			this.SundayCheckBox.AutoSize = true;
			this.SundayCheckBox.Name = "SundayCheckBox";
			this.SundayCheckBox.Size = new System.Drawing.Size(72, 16);
			this.SundayCheckBox.TabIndex = 0;
			this.SundayCheckBox.Tag = System.DayOfWeek.Sunday;
			this.SundayCheckBox.Text = "日曜日";
			this.SundayCheckBox.UseVisualStyleBackColor = true;
			// 
			// MondayCheckBox
			// 
			this.MondayCheckBox.AutoSize = true;
			this.MondayCheckBox.Name = "MondayCheckBox";
			this.MondayCheckBox.Size = new System.Drawing.Size(72, 16);
			this.MondayCheckBox.TabIndex = 1;
			this.MondayCheckBox.Tag = System.DayOfWeek.Monday;
			this.MondayCheckBox.Text = "月曜日";
			this.MondayCheckBox.UseVisualStyleBackColor = true;
			// 
			// TuesdayCheckBox
			// 
			this.TuesdayCheckBox.AutoSize = true;
			this.TuesdayCheckBox.Name = "TuesdayCheckBox";
			this.TuesdayCheckBox.Size = new System.Drawing.Size(72, 16);
			this.TuesdayCheckBox.TabIndex = 2;
			this.TuesdayCheckBox.Tag = System.DayOfWeek.Tuesday;
			this.TuesdayCheckBox.Text = "火曜日";
			this.TuesdayCheckBox.UseVisualStyleBackColor = true;
			// 
			// WednesdayCheckBox
			// 
			this.WednesdayCheckBox.AutoSize = true;
			this.WednesdayCheckBox.Name = "WednesdayCheckBox";
			this.WednesdayCheckBox.Size = new System.Drawing.Size(72, 16);
			this.WednesdayCheckBox.TabIndex = 3;
			this.WednesdayCheckBox.Tag = System.DayOfWeek.Wednesday;
			this.WednesdayCheckBox.Text = "水曜日";
			this.WednesdayCheckBox.UseVisualStyleBackColor = true;
			// 
			// ThursdayCheckBox
			// 
			this.ThursdayCheckBox.AutoSize = true;
			this.ThursdayCheckBox.Name = "ThursdayCheckBox";
			this.ThursdayCheckBox.Size = new System.Drawing.Size(72, 16);
			this.ThursdayCheckBox.TabIndex = 4;
			this.ThursdayCheckBox.Tag = System.DayOfWeek.Thursday;
			this.ThursdayCheckBox.Text = "木曜日";
			this.ThursdayCheckBox.UseVisualStyleBackColor = true;
			// 
			// FridayCheckBox
			// 
			this.FridayCheckBox.AutoSize = true;
			this.FridayCheckBox.Name = "FridayCheckBox";
			this.FridayCheckBox.Size = new System.Drawing.Size(72, 16);
			this.FridayCheckBox.TabIndex = 5;
			this.FridayCheckBox.Tag = System.DayOfWeek.Friday;
			this.FridayCheckBox.Text = "金曜日";
			this.FridayCheckBox.UseVisualStyleBackColor = true;
			// 
			// SaturdayCheckBox
			// 
			this.SaturdayCheckBox.AutoSize = true;
			this.SaturdayCheckBox.Name = "SaturdayCheckBox";
			this.SaturdayCheckBox.Size = new System.Drawing.Size(72, 16);
			this.SaturdayCheckBox.TabIndex = 6;
			this.SaturdayCheckBox.Tag = System.DayOfWeek.Saturday;
			this.SaturdayCheckBox.Text = "土曜日";
			this.SaturdayCheckBox.UseVisualStyleBackColor = true;
			// 
			// OKActionButton
			// 
			this.OKActionButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKActionButton.Location = new System.Drawing.Point(18, 191);
			this.OKActionButton.Name = "OKActionButton";
			this.OKActionButton.Size = new System.Drawing.Size(75, 23);
			this.OKActionButton.TabIndex = 1;
			this.OKActionButton.Text = "OK";
			this.OKActionButton.UseVisualStyleBackColor = true;
			// 
			// CancelActionButton
			// 
			this.CancelActionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelActionButton.Location = new System.Drawing.Point(99, 191);
			this.CancelActionButton.Name = "CancelActionButton";
			this.CancelActionButton.Size = new System.Drawing.Size(75, 23);
			this.CancelActionButton.TabIndex = 2;
			this.CancelActionButton.Text = "キャンセル";
			this.CancelActionButton.UseVisualStyleBackColor = true;
			// 
			// BillingCopyDayOfWeekSelectDialog
			// 
			this.AcceptButton = this.OKActionButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.CancelActionButton;
			this.ClientSize = new System.Drawing.Size(186, 226);
			this.Controls.Add(this.DayOfWeekFlowLayoutPanel);
			this.Controls.Add(this.OKActionButton);
			this.Controls.Add(this.CancelActionButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BillingCopyDayOfWeekSelectDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "コピー先の曜日の選択";
			this.DayOfWeekFlowLayoutPanel.ResumeLayout(false);
			this.DayOfWeekFlowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// コピー先の候補のチェックボックスを並べるパネルを取得します。
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel DayOfWeekFlowLayoutPanel;

		private System.Windows.Forms.CheckBox SundayCheckBox;
		private System.Windows.Forms.CheckBox MondayCheckBox;
		private System.Windows.Forms.CheckBox TuesdayCheckBox;
		private System.Windows.Forms.CheckBox WednesdayCheckBox;
		private System.Windows.Forms.CheckBox ThursdayCheckBox;
		private System.Windows.Forms.CheckBox FridayCheckBox;
		private System.Windows.Forms.CheckBox SaturdayCheckBox;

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
