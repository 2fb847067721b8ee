namespace Midarel.RCS
{
	partial class MeterReadingSelectionDialog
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
			this.components = new System.ComponentModel.Container();
			this.MeterReadingListBox = new System.Windows.Forms.CheckedListBox();
			this.OKActionButton = new System.Windows.Forms.Button();
			this.CancelActionButton = new System.Windows.Forms.Button();
			this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// MeterReadingListBox
			// 
			this.MeterReadingListBox.CheckOnClick = true;
			this.MeterReadingListBox.DisplayMember = "MeterReadingNo";
			this.MeterReadingListBox.FormattingEnabled = true;
			this.MeterReadingListBox.IntegralHeight = false;
			this.MeterReadingListBox.Location = new System.Drawing.Point(12, 12);
			this.MeterReadingListBox.Name = "MeterReadingListBox";
			this.MeterReadingListBox.Size = new System.Drawing.Size(200, 220);
			this.MeterReadingListBox.TabIndex = 0;
			this.MeterReadingListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.MeterReadingListBox_ItemCheck);
			// 
			// OKActionButton
			// 
			this.OKActionButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKActionButton.Location = new System.Drawing.Point(56, 244);
			this.OKActionButton.Name = "OKActionButton";
			this.OKActionButton.Size = new System.Drawing.Size(75, 23);
			this.OKActionButton.TabIndex = 1;
			this.OKActionButton.Text = "OK";
			this.OKActionButton.UseVisualStyleBackColor = true;
			// 
			// CancelActionButton
			// 
			this.CancelActionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelActionButton.Location = new System.Drawing.Point(137, 244);
			this.CancelActionButton.Name = "CancelActionButton";
			this.CancelActionButton.Size = new System.Drawing.Size(75, 23);
			this.CancelActionButton.TabIndex = 2;
			this.CancelActionButton.Text = "キャンセル";
			this.CancelActionButton.UseVisualStyleBackColor = true;
			// 
			// MeterReadingSelectionDialog
			// 
			this.AcceptButton = this.OKActionButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.CancelActionButton;
			this.ClientSize = new System.Drawing.Size(224, 279);
			this.Controls.Add(this.MeterReadingListBox);
			this.Controls.Add(this.OKActionButton);
			this.Controls.Add(this.CancelActionButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MeterReadingSelectionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "検針番号の選択";
			((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// 検針番号の一覧を取得します。チェックした番号が選択されます。
		/// </summary>
		private System.Windows.Forms.CheckedListBox MeterReadingListBox;

		/// <summary>
		/// 選択を確定するボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button OKActionButton;

		/// <summary>
		/// 選択を取り消すボタンを取得します。
		/// </summary>
		private System.Windows.Forms.Button CancelActionButton;

		/// <summary>
		/// ビューモデルのバインディングソースを取得します。
		/// </summary>
		private System.Windows.Forms.BindingSource MasterBindingSource;
	}
}
