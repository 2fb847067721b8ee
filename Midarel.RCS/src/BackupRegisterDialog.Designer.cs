namespace Midarel.RCS
{
    partial class BackupRegisterDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemCategory");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemModel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IpAddress");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ScheduleTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ScheduleDay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AutoBackup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DailyBackupUse");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DailyBackupStartTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WeeklyBackupUse");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WeeklyBackupTarget", -1, 8652751);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WeeklyBackupStartTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyBackupUse");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyBackupTarget", -1, 8677844);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyBackupStartTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackupDirectory");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Item", 121001532);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(8652751);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(8677844);
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemCategory");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemModel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IpAddress");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ScheduleTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ScheduleDay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AutoBackup");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DailyBackupUse");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DailyBackupStartTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WeeklyBackupUse");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WeeklyBackupTarget");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WeeklyBackupStartTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MonthlyBackupUse");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MonthlyBackupTarget");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MonthlyBackupStartTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BackupDirectory");
            this.AutoBackupCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.MasterStatusStrip = new System.Windows.Forms.StatusStrip();
            this.MasterToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.SystemDataPanel = new System.Windows.Forms.Panel();
            this.EditPanel = new System.Windows.Forms.Panel();
            this.EditGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.EditGridDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.EditingMonthlyRadioButton = new System.Windows.Forms.RadioButton();
            this.EditingWeeklyRadioButton = new System.Windows.Forms.RadioButton();
            this.RenderingDailyRadioButton = new System.Windows.Forms.RadioButton();
            this.EditingDailyRadioButton = new System.Windows.Forms.RadioButton();
            this.RenderingWeeklyRadioButton = new System.Windows.Forms.RadioButton();
            this.RenderingMonthlyRadioButton = new System.Windows.Forms.RadioButton();
            this.RenderingReportDirectoryBrowseBox = new Midarel.RCS.Controls.BrowseBox();
            this.EditingReportDirectoryBrowseBox = new Midarel.RCS.Controls.BrowseBox();
            this.RenderingDataDirectoryBrowseBox = new Midarel.RCS.Controls.BrowseBox();
            this.EditingDataDirectoryBrowseBox = new Midarel.RCS.Controls.BrowseBox();
            this.MasterMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileRegisterToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.FileToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.FileCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExecuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExecuteConnectToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MasterToolStrip = new System.Windows.Forms.ToolStrip();
            this.RegisterToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.ConnectToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.AutoBackupCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).BeginInit();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.MasterStatusStrip.SuspendLayout();
            this.SystemDataPanel.SuspendLayout();
            this.EditPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditGridDataSource)).BeginInit();
            this.MasterMenuStrip.SuspendLayout();
            this.MasterToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoBackupCheckEditor
            // 
            this.AutoBackupCheckEditor.Location = new System.Drawing.Point(28, 33);
            this.AutoBackupCheckEditor.Name = "AutoBackupCheckEditor";
            this.AutoBackupCheckEditor.Size = new System.Drawing.Size(120, 20);
            this.AutoBackupCheckEditor.TabIndex = 12;
            this.AutoBackupCheckEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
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
            this.toolStripContainer1.ContentPanel.Controls.Add(this.SystemDataPanel);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(664, 339);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(664, 412);
            this.toolStripContainer1.TabIndex = 3;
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
            this.MasterToolStripStatusLabel});
            this.MasterStatusStrip.Location = new System.Drawing.Point(0, 0);
            this.MasterStatusStrip.Name = "MasterStatusStrip";
            this.MasterStatusStrip.Size = new System.Drawing.Size(664, 22);
            this.MasterStatusStrip.TabIndex = 0;
            // 
            // MasterToolStripStatusLabel
            // 
            this.MasterToolStripStatusLabel.Name = "MasterToolStripStatusLabel";
            this.MasterToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // SystemDataPanel
            // 
            this.SystemDataPanel.Controls.Add(this.EditPanel);
            this.SystemDataPanel.Controls.Add(this.RenderingReportDirectoryBrowseBox);
            this.SystemDataPanel.Controls.Add(this.EditingReportDirectoryBrowseBox);
            this.SystemDataPanel.Controls.Add(this.RenderingDataDirectoryBrowseBox);
            this.SystemDataPanel.Controls.Add(this.EditingDataDirectoryBrowseBox);
            this.SystemDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SystemDataPanel.Location = new System.Drawing.Point(0, 0);
            this.SystemDataPanel.Name = "SystemDataPanel";
            this.SystemDataPanel.Size = new System.Drawing.Size(664, 339);
            this.SystemDataPanel.TabIndex = 2;
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.EditGrid);
            this.EditPanel.Controls.Add(this.EditingMonthlyRadioButton);
            this.EditPanel.Controls.Add(this.AutoBackupCheckEditor);
            this.EditPanel.Controls.Add(this.EditingWeeklyRadioButton);
            this.EditPanel.Controls.Add(this.RenderingDailyRadioButton);
            this.EditPanel.Controls.Add(this.EditingDailyRadioButton);
            this.EditPanel.Controls.Add(this.RenderingWeeklyRadioButton);
            this.EditPanel.Controls.Add(this.RenderingMonthlyRadioButton);
            this.EditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditPanel.Location = new System.Drawing.Point(0, 0);
            this.EditPanel.Name = "EditPanel";
            this.EditPanel.Padding = new System.Windows.Forms.Padding(5);
            this.EditPanel.Size = new System.Drawing.Size(664, 339);
            this.EditPanel.TabIndex = 9;
            // 
            // EditGrid
            // 
            this.EditGrid.DataSource = this.EditGridDataSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.EditGrid.DisplayLayout.Appearance = appearance1;
            ultraGridBand1.CardSettings.AutoFit = true;
            ultraGridBand1.CardSettings.ShowCaption = false;
            ultraGridBand1.CardSettings.Style = Infragistics.Win.UltraWinGrid.CardStyle.StandardLabels;
            ultraGridBand1.CardView = true;
            ultraGridColumn1.Header.Caption = "システム名";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MaxLength = 32;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Header.Caption = "種類";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn4.Header.Caption = "形名";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn6.Header.Caption = "IP アドレス";
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn6.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn6.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn6.MaskInput = "nnn\\.nnn\\.nnn\\.nnn";
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn8.Header.Caption = "締め時刻";
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn8.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn8.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn8.MaskInput = "hh:mm";
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn10.Header.Caption = "締め日";
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.EditorComponent = this.AutoBackupCheckEditor;
            ultraGridColumn14.Header.Caption = "自動バックアップ";
            ultraGridColumn14.Header.VisiblePosition = 6;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn16.Header.Caption = "日次バックアップ使用";
            ultraGridColumn16.Header.VisiblePosition = 7;
            ultraGridColumn16.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn16.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 22);
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Format = "";
            ultraGridColumn18.Header.Caption = "日次バックアップ開始時刻";
            ultraGridColumn18.Header.VisiblePosition = 8;
            ultraGridColumn18.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn18.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn18.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn18.MaskInput = "hh:mm";
            ultraGridColumn18.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn18.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn20.Header.Caption = "週次バックアップ使用";
            ultraGridColumn20.Header.VisiblePosition = 9;
            ultraGridColumn20.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn20.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn20.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn20.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 22);
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.Header.Caption = "週次バックアップ対象曜日";
            ultraGridColumn22.Header.VisiblePosition = 10;
            ultraGridColumn22.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn22.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn22.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn24.Format = "";
            ultraGridColumn24.Header.Caption = "週次バックアップ開始時刻";
            ultraGridColumn24.Header.VisiblePosition = 11;
            ultraGridColumn24.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn24.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn24.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn24.MaskInput = "hh:mm";
            ultraGridColumn24.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn24.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn24.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn26.Header.Caption = "月次バックアップ使用";
            ultraGridColumn26.Header.VisiblePosition = 12;
            ultraGridColumn26.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn26.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn26.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn26.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn26.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn26.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(90, 22);
            ultraGridColumn26.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn26.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn28.Header.Caption = "月次バックアップ対象日";
            ultraGridColumn28.Header.VisiblePosition = 13;
            ultraGridColumn28.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn28.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn28.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn28.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn28.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn28.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn28.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn30.Format = "";
            ultraGridColumn30.Header.Caption = "月次バックアップ開始時刻";
            ultraGridColumn30.Header.VisiblePosition = 14;
            ultraGridColumn30.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn30.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn30.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn30.MaskInput = "hh:mm";
            ultraGridColumn30.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn30.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn30.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn30.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn30.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn30.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn30.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn30.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn32.Header.Caption = "バックアップ保存フォルダ";
            ultraGridColumn32.Header.VisiblePosition = 15;
            ultraGridColumn32.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn32.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn32.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn4,
            ultraGridColumn6,
            ultraGridColumn8,
            ultraGridColumn10,
            ultraGridColumn14,
            ultraGridColumn16,
            ultraGridColumn18,
            ultraGridColumn20,
            ultraGridColumn22,
            ultraGridColumn24,
            ultraGridColumn26,
            ultraGridColumn28,
            ultraGridColumn30,
            ultraGridColumn32});
            ultraGridGroup1.Header.Caption = "自動バックアップの日時";
            ultraGridGroup1.Key = "Item";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup1.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup1.RowLayoutGroupInfo.OriginY = 14;
            ultraGridGroup1.RowLayoutGroupInfo.SpanX = 4;
            ultraGridGroup1.RowLayoutGroupInfo.SpanY = 6;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1});
            ultraGridBand1.Override.DefaultRowHeight = 50;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.EditGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.EditGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.EditGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.EditGrid.DisplayLayout.DefaultSelectedForeColor = System.Drawing.SystemColors.ControlText;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.EditGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.EditGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.EditGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.EditGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.EditGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.EditGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.EditGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EditGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            this.EditGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.EditGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.EditGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.EditGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.EditGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.EditGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.EditGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.EditGrid.DisplayLayout.Override.CellPadding = 0;
            this.EditGrid.DisplayLayout.Override.DefaultRowHeight = 30;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.EditGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.EditGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.EditGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.EditGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.EditGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.EditGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.EditGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.EditGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.EditGrid.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.EditGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.EditGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.EditGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            valueList1.Key = "WeeklyBackupTarget";
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "日曜日";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "月曜日";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "火曜日";
            valueListItem4.DataValue = 3;
            valueListItem4.DisplayText = "水曜日";
            valueListItem5.DataValue = 4;
            valueListItem5.DisplayText = "木曜日";
            valueListItem6.DataValue = 5;
            valueListItem6.DisplayText = "金曜日";
            valueListItem7.DataValue = 6;
            valueListItem7.DisplayText = "土曜日";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            valueList2.Key = "MonthlyBackupTarget";
            valueListItem8.DataValue = 1;
            valueListItem9.DataValue = 2;
            valueListItem10.DataValue = 3;
            valueListItem11.DataValue = 4;
            valueListItem12.DataValue = 5;
            valueListItem13.DataValue = 6;
            valueListItem14.DataValue = 7;
            valueListItem15.DataValue = 8;
            valueListItem16.DataValue = 9;
            valueListItem17.DataValue = 10;
            valueListItem18.DataValue = 11;
            valueListItem19.DataValue = 12;
            valueListItem20.DataValue = 13;
            valueListItem21.DataValue = 14;
            valueListItem22.DataValue = 15;
            valueListItem23.DataValue = 16;
            valueListItem24.DataValue = 17;
            valueListItem25.DataValue = 18;
            valueListItem26.DataValue = 19;
            valueListItem27.DataValue = 20;
            valueListItem28.DataValue = 21;
            valueListItem29.DataValue = 22;
            valueListItem30.DataValue = 23;
            valueListItem31.DataValue = 24;
            valueListItem32.DataValue = 25;
            valueListItem33.DataValue = 26;
            valueListItem34.DataValue = 27;
            valueListItem35.DataValue = 28;
            valueListItem36.DataValue = 29;
            valueListItem37.DataValue = 30;
            valueListItem38.DataValue = 31;
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28,
            valueListItem29,
            valueListItem30,
            valueListItem31,
            valueListItem32,
            valueListItem33,
            valueListItem34,
            valueListItem35,
            valueListItem36,
            valueListItem37,
            valueListItem38});
            this.EditGrid.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2});
            this.EditGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.EditGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditGrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.EditGrid.Location = new System.Drawing.Point(5, 5);
            this.EditGrid.Name = "EditGrid";
            this.EditGrid.Size = new System.Drawing.Size(654, 329);
            this.EditGrid.TabIndex = 26;
            this.EditGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.EditGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.EditGrid_InitializeLayout);
            this.EditGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.EditGrid_CellChange);
            this.EditGrid.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.EditGrid_AfterCellListCloseUp);
            this.EditGrid.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.EditGrid_CellDataError);
            // 
            // EditGridDataSource
            // 
            ultraDataColumn2.DataType = typeof(int);
            ultraDataColumn3.DataType = typeof(object);
            ultraDataColumn5.DataType = typeof(System.DateTime);
            ultraDataColumn6.DataType = typeof(int);
            ultraDataColumn7.DataType = typeof(bool);
            ultraDataColumn8.DataType = typeof(bool);
            ultraDataColumn9.DataType = typeof(System.DateTime);
            ultraDataColumn10.DataType = typeof(bool);
            ultraDataColumn11.DataType = typeof(int);
            ultraDataColumn12.DataType = typeof(System.DateTime);
            ultraDataColumn13.DataType = typeof(bool);
            ultraDataColumn14.DataType = typeof(int);
            ultraDataColumn15.DataType = typeof(System.DateTime);
            this.EditGridDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16});
            this.EditGridDataSource.Band.Key = "バンド 0";
            // 
            // EditingMonthlyRadioButton
            // 
            this.EditingMonthlyRadioButton.AutoSize = true;
            this.EditingMonthlyRadioButton.Location = new System.Drawing.Point(106, 139);
            this.EditingMonthlyRadioButton.Name = "EditingMonthlyRadioButton";
            this.EditingMonthlyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.EditingMonthlyRadioButton.TabIndex = 25;
            this.EditingMonthlyRadioButton.TabStop = true;
            this.EditingMonthlyRadioButton.Text = "毎月";
            this.EditingMonthlyRadioButton.UseVisualStyleBackColor = true;
            // 
            // EditingWeeklyRadioButton
            // 
            this.EditingWeeklyRadioButton.AutoSize = true;
            this.EditingWeeklyRadioButton.Location = new System.Drawing.Point(106, 106);
            this.EditingWeeklyRadioButton.Name = "EditingWeeklyRadioButton";
            this.EditingWeeklyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.EditingWeeklyRadioButton.TabIndex = 24;
            this.EditingWeeklyRadioButton.TabStop = true;
            this.EditingWeeklyRadioButton.Text = "毎週";
            this.EditingWeeklyRadioButton.UseVisualStyleBackColor = true;
            // 
            // RenderingDailyRadioButton
            // 
            this.RenderingDailyRadioButton.AutoSize = true;
            this.RenderingDailyRadioButton.Location = new System.Drawing.Point(33, 74);
            this.RenderingDailyRadioButton.Name = "RenderingDailyRadioButton";
            this.RenderingDailyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.RenderingDailyRadioButton.TabIndex = 20;
            this.RenderingDailyRadioButton.TabStop = true;
            this.RenderingDailyRadioButton.Text = "毎日";
            this.RenderingDailyRadioButton.UseVisualStyleBackColor = true;
            // 
            // EditingDailyRadioButton
            // 
            this.EditingDailyRadioButton.AutoSize = true;
            this.EditingDailyRadioButton.Location = new System.Drawing.Point(106, 74);
            this.EditingDailyRadioButton.Name = "EditingDailyRadioButton";
            this.EditingDailyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.EditingDailyRadioButton.TabIndex = 23;
            this.EditingDailyRadioButton.TabStop = true;
            this.EditingDailyRadioButton.Text = "毎日";
            this.EditingDailyRadioButton.UseVisualStyleBackColor = true;
            // 
            // RenderingWeeklyRadioButton
            // 
            this.RenderingWeeklyRadioButton.AutoSize = true;
            this.RenderingWeeklyRadioButton.Location = new System.Drawing.Point(33, 106);
            this.RenderingWeeklyRadioButton.Name = "RenderingWeeklyRadioButton";
            this.RenderingWeeklyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.RenderingWeeklyRadioButton.TabIndex = 21;
            this.RenderingWeeklyRadioButton.TabStop = true;
            this.RenderingWeeklyRadioButton.Text = "毎週";
            this.RenderingWeeklyRadioButton.UseVisualStyleBackColor = true;
            // 
            // RenderingMonthlyRadioButton
            // 
            this.RenderingMonthlyRadioButton.AutoSize = true;
            this.RenderingMonthlyRadioButton.Location = new System.Drawing.Point(33, 139);
            this.RenderingMonthlyRadioButton.Name = "RenderingMonthlyRadioButton";
            this.RenderingMonthlyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.RenderingMonthlyRadioButton.TabIndex = 22;
            this.RenderingMonthlyRadioButton.TabStop = true;
            this.RenderingMonthlyRadioButton.Text = "毎月";
            this.RenderingMonthlyRadioButton.UseVisualStyleBackColor = true;
            // 
            // RenderingReportDirectoryBrowseBox
            // 
            this.RenderingReportDirectoryBrowseBox.BackColor = System.Drawing.SystemColors.Window;
            this.RenderingReportDirectoryBrowseBox.DefaultExt = null;
            this.RenderingReportDirectoryBrowseBox.Description = null;
            this.RenderingReportDirectoryBrowseBox.Filter = null;
            this.RenderingReportDirectoryBrowseBox.Location = new System.Drawing.Point(12, 245);
            this.RenderingReportDirectoryBrowseBox.Name = "RenderingReportDirectoryBrowseBox";
            this.RenderingReportDirectoryBrowseBox.Path = "";
            this.RenderingReportDirectoryBrowseBox.Size = new System.Drawing.Size(408, 25);
            this.RenderingReportDirectoryBrowseBox.TabIndex = 8;
            // 
            // EditingReportDirectoryBrowseBox
            // 
            this.EditingReportDirectoryBrowseBox.BackColor = System.Drawing.SystemColors.Window;
            this.EditingReportDirectoryBrowseBox.DefaultExt = null;
            this.EditingReportDirectoryBrowseBox.Description = null;
            this.EditingReportDirectoryBrowseBox.Filter = null;
            this.EditingReportDirectoryBrowseBox.Location = new System.Drawing.Point(12, 214);
            this.EditingReportDirectoryBrowseBox.Name = "EditingReportDirectoryBrowseBox";
            this.EditingReportDirectoryBrowseBox.Path = "";
            this.EditingReportDirectoryBrowseBox.Size = new System.Drawing.Size(408, 25);
            this.EditingReportDirectoryBrowseBox.TabIndex = 7;
            // 
            // RenderingDataDirectoryBrowseBox
            // 
            this.RenderingDataDirectoryBrowseBox.BackColor = System.Drawing.SystemColors.Window;
            this.RenderingDataDirectoryBrowseBox.DefaultExt = null;
            this.RenderingDataDirectoryBrowseBox.Description = null;
            this.RenderingDataDirectoryBrowseBox.Filter = null;
            this.RenderingDataDirectoryBrowseBox.Location = new System.Drawing.Point(12, 158);
            this.RenderingDataDirectoryBrowseBox.Name = "RenderingDataDirectoryBrowseBox";
            this.RenderingDataDirectoryBrowseBox.Path = "";
            this.RenderingDataDirectoryBrowseBox.Size = new System.Drawing.Size(408, 25);
            this.RenderingDataDirectoryBrowseBox.TabIndex = 6;
            // 
            // EditingDataDirectoryBrowseBox
            // 
            this.EditingDataDirectoryBrowseBox.BackColor = System.Drawing.SystemColors.Window;
            this.EditingDataDirectoryBrowseBox.DefaultExt = null;
            this.EditingDataDirectoryBrowseBox.Description = null;
            this.EditingDataDirectoryBrowseBox.Filter = null;
            this.EditingDataDirectoryBrowseBox.Location = new System.Drawing.Point(12, 127);
            this.EditingDataDirectoryBrowseBox.Name = "EditingDataDirectoryBrowseBox";
            this.EditingDataDirectoryBrowseBox.Path = "";
            this.EditingDataDirectoryBrowseBox.Size = new System.Drawing.Size(408, 25);
            this.EditingDataDirectoryBrowseBox.TabIndex = 5;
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
            this.MasterMenuStrip.Size = new System.Drawing.Size(664, 26);
            this.MasterMenuStrip.TabIndex = 0;
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileRegisterToolStripMenuItem,
            this.FileToolStripSeparator,
            this.FileCloseToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.FileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // FileRegisterToolStripMenuItem
            // 
            this.FileRegisterToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.LaptopAdd16;
            this.FileRegisterToolStripMenuItem.Name = "FileRegisterToolStripMenuItem";
            this.FileRegisterToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.FileRegisterToolStripMenuItem.Text = "登録(&R)";
            this.FileRegisterToolStripMenuItem.Click += new System.EventHandler(this.FileRegisterToolStripMenuItem_Click);
            // 
            // FileToolStripSeparator
            // 
            this.FileToolStripSeparator.Name = "FileToolStripSeparator";
            this.FileToolStripSeparator.Size = new System.Drawing.Size(127, 6);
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
            this.ExecuteConnectToolStripMenuItem});
            this.ExecuteToolStripMenuItem.Name = "ExecuteToolStripMenuItem";
            this.ExecuteToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.ExecuteToolStripMenuItem.Text = "実行(&E)";
            // 
            // ExecuteConnectToolStripMenuItem
            // 
            this.ExecuteConnectToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.LaptopFind16;
            this.ExecuteConnectToolStripMenuItem.Name = "ExecuteConnectToolStripMenuItem";
            this.ExecuteConnectToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.ExecuteConnectToolStripMenuItem.Text = "接続確認(&C)";
            this.ExecuteConnectToolStripMenuItem.Click += new System.EventHandler(this.ExecuteConnectToolStripMenuItem_Click);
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
            this.RegisterToolStripButton,
            this.ConnectToolStripButton});
            this.MasterToolStrip.Location = new System.Drawing.Point(0, 26);
            this.MasterToolStrip.Name = "MasterToolStrip";
            this.MasterToolStrip.Padding = new System.Windows.Forms.Padding(12, 0, 1, 0);
            this.MasterToolStrip.Size = new System.Drawing.Size(664, 25);
            this.MasterToolStrip.Stretch = true;
            this.MasterToolStrip.TabIndex = 1;
            // 
            // RegisterToolStripButton
            // 
            this.RegisterToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RegisterToolStripButton.Image = global::Midarel.RCS.Properties.Resources.LaptopAdd16;
            this.RegisterToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RegisterToolStripButton.Name = "RegisterToolStripButton";
            this.RegisterToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.RegisterToolStripButton.Click += new System.EventHandler(this.RegisterToolStripButton_Click);
            // 
            // ConnectToolStripButton
            // 
            this.ConnectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ConnectToolStripButton.Image = global::Midarel.RCS.Properties.Resources.LaptopFind16;
            this.ConnectToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ConnectToolStripButton.Name = "ConnectToolStripButton";
            this.ConnectToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.ConnectToolStripButton.Click += new System.EventHandler(this.ConnectToolStripButton_Click);
            // 
            // BackupRegisterDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(664, 412);
            this.Controls.Add(this.toolStripContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.MasterMenuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupRegisterDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "システム入力";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupRegisterDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.AutoBackupCheckEditor)).EndInit();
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
            this.SystemDataPanel.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditGridDataSource)).EndInit();
            this.MasterMenuStrip.ResumeLayout(false);
            this.MasterMenuStrip.PerformLayout();
            this.MasterToolStrip.ResumeLayout(false);
            this.MasterToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel SystemDataPanel;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip MasterStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel MasterToolStripStatusLabel;
        private Midarel.RCS.Controls.BrowseBox EditingDataDirectoryBrowseBox;
        private Midarel.RCS.Controls.BrowseBox RenderingReportDirectoryBrowseBox;
        private Midarel.RCS.Controls.BrowseBox EditingReportDirectoryBrowseBox;
        private System.Windows.Forms.MenuStrip MasterMenuStrip;
        private System.Windows.Forms.ToolStrip MasterToolStrip;
        private Midarel.RCS.Controls.BindableToolStripButton ConnectToolStripButton;
        private Midarel.RCS.Controls.BindableToolStripButton RegisterToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileCloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpAboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExecuteToolStripMenuItem;
        private Midarel.RCS.Controls.BindableToolStripMenuItem ExecuteConnectToolStripMenuItem;
        private Midarel.RCS.Controls.BindableToolStripMenuItem FileRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator FileToolStripSeparator;
        private System.Windows.Forms.BindingSource MasterBindingSource;
        private System.Windows.Forms.Panel EditPanel;
        private Midarel.RCS.Controls.BrowseBox RenderingDataDirectoryBrowseBox;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor AutoBackupCheckEditor;
        private System.Windows.Forms.RadioButton EditingMonthlyRadioButton;
        private System.Windows.Forms.RadioButton EditingWeeklyRadioButton;
        private System.Windows.Forms.RadioButton EditingDailyRadioButton;
        private System.Windows.Forms.RadioButton RenderingMonthlyRadioButton;
        private System.Windows.Forms.RadioButton RenderingWeeklyRadioButton;
        private System.Windows.Forms.RadioButton RenderingDailyRadioButton;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource EditGridDataSource;
        private Infragistics.Win.UltraWinGrid.UltraGrid EditGrid;

    }
}
