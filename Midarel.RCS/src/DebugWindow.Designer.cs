namespace Midarel.RCS
{
	partial class DebugWindow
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
			this.LogGrid = new System.Windows.Forms.DataGridView();
			this.DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ContentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.LogGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemsBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// LogGrid
			// 
			this.LogGrid.AllowUserToAddRows = false;
			this.LogGrid.AllowUserToDeleteRows = false;
			this.LogGrid.AllowUserToResizeRows = false;
			this.LogGrid.AutoGenerateColumns = false;
			this.LogGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.LogGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.DateColumn,
			this.ContentColumn});
			this.LogGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LogGrid.Location = new System.Drawing.Point(0, 0);
			this.LogGrid.Name = "LogGrid";
			this.LogGrid.ReadOnly = true;
			this.LogGrid.RowHeadersVisible = false;
			this.LogGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.LogGrid.Size = new System.Drawing.Size(624, 321);
			this.LogGrid.TabIndex = 0;
			// 
			// DateColumn
			// 
			this.DateColumn.DataPropertyName = "Date";
			this.DateColumn.DefaultCellStyle.Format = "yyyy/MM/dd HH:mm:ss";
			this.DateColumn.HeaderText = "日時";
			this.DateColumn.Name = "DateColumn";
			this.DateColumn.Width = 140;
			// 
			// ContentColumn
			// 
			this.ContentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ContentColumn.DataPropertyName = "Content";
			this.ContentColumn.HeaderText = "内容";
			this.ContentColumn.Name = "ContentColumn";
			// 
			// DebugWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(624, 321);
			this.Controls.Add(this.LogGrid);
			this.Name = "DebugWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "デバッグログ";
			((System.ComponentModel.ISupportInitialize)(this.LogGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemsBindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// デバッグログの一覧を取得します。新しいログが先頭に並びます。
		/// </summary>
		private System.Windows.Forms.DataGridView LogGrid;

		private System.Windows.Forms.DataGridViewTextBoxColumn DateColumn;

		private System.Windows.Forms.DataGridViewTextBoxColumn ContentColumn;

		/// <summary>
		/// ビューモデルのバインディングソースを取得します。
		/// </summary>
		private System.Windows.Forms.BindingSource MasterBindingSource;

		/// <summary>
		/// ログの項目のバインディングソースを取得します。
		/// </summary>
		private System.Windows.Forms.BindingSource ItemsBindingSource;
	}
}
