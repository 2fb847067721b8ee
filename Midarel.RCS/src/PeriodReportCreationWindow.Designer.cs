namespace Midarel.RCS {
    partial class PeriodReportCreationWindow {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.MasterStatusStrip = new System.Windows.Forms.StatusStrip();
            this.MessageToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.PeriodGroupBox = new System.Windows.Forms.GroupBox();
            this.BeginDatePicker = new Midarel.RCS.Controls.ReportDatePicker();
            this.EndDatePicker = new Midarel.RCS.Controls.ReportDatePicker();
            this.PeriodLabel = new System.Windows.Forms.Label();
            this.SystemSelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.SystemNameLabel = new System.Windows.Forms.Label();
            this.MasterMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExecuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExecuteCreateToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MasterToolStrip = new System.Windows.Forms.ToolStrip();
            this.CreateToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.BeginDateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.EndDateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DateErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).BeginInit();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.MasterStatusStrip.SuspendLayout();
            this.PeriodGroupBox.SuspendLayout();
            this.SystemSelectionGroupBox.SuspendLayout();
            this.MasterMenuStrip.SuspendLayout();
            this.MasterToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BeginDateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.MasterStatusStrip);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.PeriodGroupBox);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.SystemSelectionGroupBox);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(636, 149);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(636, 222);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.MasterMenuStrip);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.MasterToolStrip);
            // 
            // MasterStatusStrip
            // 
            this.MasterStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MessageToolStripStatusLabel});
            this.MasterStatusStrip.Location = new System.Drawing.Point(0, 0);
            this.MasterStatusStrip.Name = "MasterStatusStrip";
            this.MasterStatusStrip.Size = new System.Drawing.Size(636, 22);
            this.MasterStatusStrip.TabIndex = 0;
            // 
            // MessageToolStripStatusLabel
            // 
            this.MessageToolStripStatusLabel.Name = "MessageToolStripStatusLabel";
            this.MessageToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // PeriodGroupBox
            // 
            this.PeriodGroupBox.Controls.Add(this.BeginDatePicker);
            this.PeriodGroupBox.Controls.Add(this.EndDatePicker);
            this.PeriodGroupBox.Controls.Add(this.PeriodLabel);
            this.PeriodGroupBox.Location = new System.Drawing.Point(12, 76);
            this.PeriodGroupBox.Name = "PeriodGroupBox";
            this.PeriodGroupBox.Size = new System.Drawing.Size(611, 56);
            this.PeriodGroupBox.TabIndex = 1;
            this.PeriodGroupBox.TabStop = false;
            this.PeriodGroupBox.Text = "集計表の開始日、終了日の設定";
            // 
            // BeginDatePicker
            // 
            this.BeginDatePicker.BackColor = System.Drawing.SystemColors.Window;
            this.BeginDatePicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BeginDatePicker.EnableMeterReadingButton = true;
            this.BeginDatePicker.Location = new System.Drawing.Point(12, 18);
            this.BeginDatePicker.MeterReadingRange = "";
            this.BeginDatePicker.Name = "BeginDatePicker";
            this.BeginDatePicker.Size = new System.Drawing.Size(220, 23);
            this.BeginDatePicker.TabIndex = 0;
            this.BeginDatePicker.Value = new System.DateTime(2013, 9, 16, 0, 0, 0, 0);
            this.BeginDatePicker.MeterReadingNoButtonClicked += new System.EventHandler(this.BeginDatePicker_MeterReadingNoButtonClicked);
            this.BeginDatePicker.Validated += new System.EventHandler(this.BeginDatePicker_Validated);
            // 
            // EndDatePicker
            // 
            this.EndDatePicker.BackColor = System.Drawing.SystemColors.Window;
            this.EndDatePicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EndDatePicker.EnableMeterReadingButton = true;
            this.EndDatePicker.Location = new System.Drawing.Point(279, 18);
            this.EndDatePicker.MeterReadingRange = "";
            this.EndDatePicker.Name = "EndDatePicker";
            this.EndDatePicker.Size = new System.Drawing.Size(220, 23);
            this.EndDatePicker.TabIndex = 2;
            this.EndDatePicker.Value = new System.DateTime(2013, 9, 16, 0, 0, 0, 0);
            this.EndDatePicker.MeterReadingNoButtonClicked += new System.EventHandler(this.EndDatePicker_MeterReadingNoButtonClicked);
            // 
            // PeriodLabel
            // 
            this.PeriodLabel.Location = new System.Drawing.Point(231, 18);
            this.PeriodLabel.Name = "PeriodLabel";
            this.PeriodLabel.Size = new System.Drawing.Size(48, 23);
            this.PeriodLabel.TabIndex = 1;
            this.PeriodLabel.Text = "―";
            this.PeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SystemSelectionGroupBox
            // 
            this.SystemSelectionGroupBox.Controls.Add(this.SystemNameLabel);
            this.SystemSelectionGroupBox.Location = new System.Drawing.Point(12, 14);
            this.SystemSelectionGroupBox.Name = "SystemSelectionGroupBox";
            this.SystemSelectionGroupBox.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.SystemSelectionGroupBox.Size = new System.Drawing.Size(611, 47);
            this.SystemSelectionGroupBox.TabIndex = 0;
            this.SystemSelectionGroupBox.TabStop = false;
            this.SystemSelectionGroupBox.Text = "システム名";
            // 
            // SystemNameLabel
            // 
            this.SystemNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SystemNameLabel.Location = new System.Drawing.Point(10, 17);
            this.SystemNameLabel.Name = "SystemNameLabel";
            this.SystemNameLabel.Size = new System.Drawing.Size(591, 25);
            this.SystemNameLabel.TabIndex = 0;
            this.SystemNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MasterMenuStrip
            // 
            this.MasterMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.ExecuteToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.MasterMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MasterMenuStrip.Name = "MasterMenuStrip";
            this.MasterMenuStrip.Size = new System.Drawing.Size(636, 26);
            this.MasterMenuStrip.TabIndex = 0;
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileCloseToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.FileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // FileCloseToolStripMenuItem
            // 
            this.FileCloseToolStripMenuItem.Name = "FileCloseToolStripMenuItem";
            this.FileCloseToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.FileCloseToolStripMenuItem.Text = "閉じる(&C)";
            this.FileCloseToolStripMenuItem.Click += new System.EventHandler(this.FileCloseToolStripMenuItem_Click);
            // 
            // ExecuteToolStripMenuItem
            // 
            this.ExecuteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExecuteCreateToolStripMenuItem});
            this.ExecuteToolStripMenuItem.Name = "ExecuteToolStripMenuItem";
            this.ExecuteToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.ExecuteToolStripMenuItem.Text = "実行(&E)";
            // 
            // ExecuteCreateToolStripMenuItem
            // 
            this.ExecuteCreateToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Calendar_Blue16;
            this.ExecuteCreateToolStripMenuItem.Name = "ExecuteCreateToolStripMenuItem";
            this.ExecuteCreateToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.ExecuteCreateToolStripMenuItem.Text = "作成(&C)";
            this.ExecuteCreateToolStripMenuItem.Click += new System.EventHandler(this.ExecuteCreateToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpAboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.HelpToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // HelpAboutToolStripMenuItem
            // 
            this.HelpAboutToolStripMenuItem.Name = "HelpAboutToolStripMenuItem";
            this.HelpAboutToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.HelpAboutToolStripMenuItem.Text = "バージョン情報(&A)...";
            this.HelpAboutToolStripMenuItem.Click += new System.EventHandler(this.HelpAboutToolStripMenuItem_Click);
            // 
            // MasterToolStrip
            // 
            this.MasterToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MasterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CreateToolStripButton});
            this.MasterToolStrip.Location = new System.Drawing.Point(0, 26);
            this.MasterToolStrip.Name = "MasterToolStrip";
            this.MasterToolStrip.Padding = new System.Windows.Forms.Padding(12, 0, 1, 0);
            this.MasterToolStrip.Size = new System.Drawing.Size(636, 25);
            this.MasterToolStrip.Stretch = true;
            this.MasterToolStrip.TabIndex = 1;
            // 
            // CreateToolStripButton
            // 
            this.CreateToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CreateToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Calendar_Blue16;
            this.CreateToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CreateToolStripButton.Name = "CreateToolStripButton";
            this.CreateToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.CreateToolStripButton.Click += new System.EventHandler(this.CreateToolStripButton_Click);
            // 
            // DateErrorProvider
            // 
            this.DateErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.DateErrorProvider.ContainerControl = this;
            this.DateErrorProvider.DataSource = this.MasterBindingSource;
            // 
            // PeriodReportCreationWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(636, 222);
            this.Controls.Add(this.toolStripContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.MasterMenuStrip;
            this.MaximizeBox = false;
            this.Name = "PeriodReportCreationWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "集計表の作成";
            ((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).EndInit();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.MasterStatusStrip.ResumeLayout(false);
            this.MasterStatusStrip.PerformLayout();
            this.PeriodGroupBox.ResumeLayout(false);
            this.SystemSelectionGroupBox.ResumeLayout(false);
            this.MasterMenuStrip.ResumeLayout(false);
            this.MasterMenuStrip.PerformLayout();
            this.MasterToolStrip.ResumeLayout(false);
            this.MasterToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BeginDateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip MasterStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel MessageToolStripStatusLabel;
        private System.Windows.Forms.GroupBox SystemSelectionGroupBox;
        private System.Windows.Forms.MenuStrip MasterMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileCloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExecuteToolStripMenuItem;
        private Controls.BindableToolStripMenuItem ExecuteCreateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpAboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip MasterToolStrip;
        private Controls.BindableToolStripButton CreateToolStripButton;
        private System.Windows.Forms.BindingSource MasterBindingSource;
        private Controls.ReportDatePicker EndDatePicker;
        private Controls.ReportDatePicker BeginDatePicker;
        private System.Windows.Forms.Label PeriodLabel;
        private System.Windows.Forms.Label SystemNameLabel;
        private System.Windows.Forms.GroupBox PeriodGroupBox;
        private System.Windows.Forms.BindingSource BeginDateBindingSource;
        private System.Windows.Forms.BindingSource EndDateBindingSource;
        private System.Windows.Forms.ErrorProvider DateErrorProvider;
    }
}
