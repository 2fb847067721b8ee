namespace Midarel.RCS
{
	partial class BillingPatternEditDialog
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
			this.StartLabel = new System.Windows.Forms.Label();
			this.StartHourNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.StartSeparatorLabel = new System.Windows.Forms.Label();
			this.StartMinNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.EndLabel = new System.Windows.Forms.Label();
			this.EndHourNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.EndSeparatorLabel = new System.Windows.Forms.Label();
			this.EndMinNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.OKActionButton = new System.Windows.Forms.Button();
			this.CancelActionButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.StartHourNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StartMinNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EndHourNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EndMinNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// StartLabel
			// 
			this.StartLabel.AutoSize = true;
			this.StartLabel.Location = new System.Drawing.Point(12, 16);
			this.StartLabel.Name = "StartLabel";
			this.StartLabel.Size = new System.Drawing.Size(53, 12);
			this.StartLabel.TabIndex = 0;
			this.StartLabel.Text = "開始時刻";
			// 
			// StartHourNumericUpDown
			// 
			this.StartHourNumericUpDown.Location = new System.Drawing.Point(90, 12);
			this.StartHourNumericUpDown.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.StartHourNumericUpDown.Name = "StartHourNumericUpDown";
			this.StartHourNumericUpDown.Size = new System.Drawing.Size(50, 19);
			this.StartHourNumericUpDown.TabIndex = 1;
			// 
			// StartSeparatorLabel
			// 
			this.StartSeparatorLabel.AutoSize = true;
			this.StartSeparatorLabel.Location = new System.Drawing.Point(146, 16);
			this.StartSeparatorLabel.Name = "StartSeparatorLabel";
			this.StartSeparatorLabel.Size = new System.Drawing.Size(7, 12);
			this.StartSeparatorLabel.TabIndex = 2;
			this.StartSeparatorLabel.Text = ":";
			// 
			// StartMinNumericUpDown
			// 
			this.StartMinNumericUpDown.Location = new System.Drawing.Point(159, 12);
			this.StartMinNumericUpDown.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.StartMinNumericUpDown.Name = "StartMinNumericUpDown";
			this.StartMinNumericUpDown.Size = new System.Drawing.Size(50, 19);
			this.StartMinNumericUpDown.TabIndex = 3;
			// 
			// EndLabel
			// 
			this.EndLabel.AutoSize = true;
			this.EndLabel.Location = new System.Drawing.Point(12, 45);
			this.EndLabel.Name = "EndLabel";
			this.EndLabel.Size = new System.Drawing.Size(53, 12);
			this.EndLabel.TabIndex = 4;
			this.EndLabel.Text = "終了時刻";
			// 
			// EndHourNumericUpDown
			// 
			this.EndHourNumericUpDown.Location = new System.Drawing.Point(90, 41);
			this.EndHourNumericUpDown.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
			this.EndHourNumericUpDown.Name = "EndHourNumericUpDown";
			this.EndHourNumericUpDown.Size = new System.Drawing.Size(50, 19);
			this.EndHourNumericUpDown.TabIndex = 5;
			// 
			// EndSeparatorLabel
			// 
			this.EndSeparatorLabel.AutoSize = true;
			this.EndSeparatorLabel.Location = new System.Drawing.Point(146, 45);
			this.EndSeparatorLabel.Name = "EndSeparatorLabel";
			this.EndSeparatorLabel.Size = new System.Drawing.Size(7, 12);
			this.EndSeparatorLabel.TabIndex = 6;
			this.EndSeparatorLabel.Text = ":";
			// 
			// EndMinNumericUpDown
			// 
			this.EndMinNumericUpDown.Location = new System.Drawing.Point(159, 41);
			this.EndMinNumericUpDown.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.EndMinNumericUpDown.Name = "EndMinNumericUpDown";
			this.EndMinNumericUpDown.Size = new System.Drawing.Size(50, 19);
			this.EndMinNumericUpDown.TabIndex = 7;
			// 
			// OKActionButton
			// 
			this.OKActionButton.Location = new System.Drawing.Point(53, 76);
			this.OKActionButton.Name = "OKActionButton";
			this.OKActionButton.Size = new System.Drawing.Size(75, 23);
			this.OKActionButton.TabIndex = 8;
			this.OKActionButton.Text = "OK";
			this.OKActionButton.UseVisualStyleBackColor = true;
			this.OKActionButton.Click += new System.EventHandler(this.OKActionButton_Click);
			// 
			// CancelActionButton
			// 
			this.CancelActionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelActionButton.Location = new System.Drawing.Point(134, 76);
			this.CancelActionButton.Name = "CancelActionButton";
			this.CancelActionButton.Size = new System.Drawing.Size(75, 23);
			this.CancelActionButton.TabIndex = 9;
			this.CancelActionButton.Text = "キャンセル";
			this.CancelActionButton.UseVisualStyleBackColor = true;
			// 
			// BillingPatternEditDialog
			// 
			this.AcceptButton = this.OKActionButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.CancelActionButton;
			this.ClientSize = new System.Drawing.Size(224, 111);
			this.Controls.Add(this.StartLabel);
			this.Controls.Add(this.StartHourNumericUpDown);
			this.Controls.Add(this.StartSeparatorLabel);
			this.Controls.Add(this.StartMinNumericUpDown);
			this.Controls.Add(this.EndLabel);
			this.Controls.Add(this.EndHourNumericUpDown);
			this.Controls.Add(this.EndSeparatorLabel);
			this.Controls.Add(this.EndMinNumericUpDown);
			this.Controls.Add(this.OKActionButton);
			this.Controls.Add(this.CancelActionButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BillingPatternEditDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "料金パターンの設定";
			((System.ComponentModel.ISupportInitialize)(this.StartHourNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StartMinNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EndHourNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EndMinNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label StartLabel;

		/// <summary>
		/// 開始時を入力するボックスを取得します。
		/// </summary>
		private System.Windows.Forms.NumericUpDown StartHourNumericUpDown;

		private System.Windows.Forms.Label StartSeparatorLabel;

		/// <summary>
		/// 開始分を入力するボックスを取得します。
		/// </summary>
		private System.Windows.Forms.NumericUpDown StartMinNumericUpDown;

		private System.Windows.Forms.Label EndLabel;

		/// <summary>
		/// 終了時を入力するボックスを取得します（24 時 0 分まで）。
		/// </summary>
		private System.Windows.Forms.NumericUpDown EndHourNumericUpDown;

		private System.Windows.Forms.Label EndSeparatorLabel;

		/// <summary>
		/// 終了分を入力するボックスを取得します。
		/// </summary>
		private System.Windows.Forms.NumericUpDown EndMinNumericUpDown;

		/// <summary>
		/// 入力内容を検証して確定するボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button OKActionButton;

		/// <summary>
		/// 入力を取り消すボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button CancelActionButton;
	}
}
