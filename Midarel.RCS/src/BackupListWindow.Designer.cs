namespace Midarel.RCS
{
    partial class BackupListWindow
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemCategory");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemModel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IpAddress");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ScheduleTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ScheduleDay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AutoBackup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DailyBackupUse");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DailyBackupStartTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WeeklyBackupUse");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WeeklyBackupTarget", -1, 8652751);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WeeklyBackupStartTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyBackupUse");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyBackupTarget", -1, 8677844);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyBackupStartTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackupDirectory");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Item", 120966407);
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem40 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem41 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem42 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem43 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem44 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem45 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem46 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem47 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem48 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem49 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem50 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem51 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem52 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem53 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem54 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem55 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem56 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem60 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem61 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem62 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem63 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem64 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem65 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemCategory");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemModel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IpAddress");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ScheduleTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ScheduleDay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AutoBackup");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DailyBackupUse");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DailyBackupStartTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WeeklyBackupUse");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WeeklyBackupTarget");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WeeklyBackupStartTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MonthlyBackupUse");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MonthlyBackupTarget");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MonthlyBackupStartTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BackupDirectory");
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemName");
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemCategory", -1, 50256266);
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemModel", -1, 50342657);
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IpAddress");
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AutoBackup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackupCycle", -1, 14035688);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackupStartTime");
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(14035688);
            Infragistics.Win.ValueListItem valueListItem57 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem58 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem59 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemCategory");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemModel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IpAddress");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AutoBackup");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BackupCycle");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BackupStartTime");
            this.AutoBackupCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.MasterToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.MasterStatusStrip = new System.Windows.Forms.StatusStrip();
            this.VerticalPanel = new System.Windows.Forms.Panel();
            this.VerticalGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.VerticalGridDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.EditingMonthlyRadioButton = new System.Windows.Forms.RadioButton();
            this.EditingWeeklyRadioButton = new System.Windows.Forms.RadioButton();
            this.RenderingDailyRadioButton = new System.Windows.Forms.RadioButton();
            this.EditingDailyRadioButton = new System.Windows.Forms.RadioButton();
            this.RenderingWeeklyRadioButton = new System.Windows.Forms.RadioButton();
            this.RenderingMonthlyRadioButton = new System.Windows.Forms.RadioButton();
            this.HorizontalPanel = new System.Windows.Forms.Panel();
            this.HorizontalGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.HorizontalGridDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.MasterMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditEditToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.EditToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EditDeleteToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.ExecuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExecuteBackupToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MasterToolStrip = new System.Windows.Forms.ToolStrip();
            this.CreateToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.EditToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.ToolbarToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.HorizontalToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.VerticalToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.PreviousToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.NextToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.AutoBackupCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).BeginInit();
            this.MasterToolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.MasterToolStripContainer.ContentPanel.SuspendLayout();
            this.MasterToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.MasterToolStripContainer.SuspendLayout();
            this.VerticalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalGridDataSource)).BeginInit();
            this.HorizontalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalGridDataSource)).BeginInit();
            this.MasterMenuStrip.SuspendLayout();
            this.MasterToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoBackupCheckEditor
            // 
            this.AutoBackupCheckEditor.Location = new System.Drawing.Point(31, 35);
            this.AutoBackupCheckEditor.Name = "AutoBackupCheckEditor";
            this.AutoBackupCheckEditor.Size = new System.Drawing.Size(120, 20);
            this.AutoBackupCheckEditor.TabIndex = 13;
            this.AutoBackupCheckEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // MasterToolStripContainer
            // 
            // 
            // MasterToolStripContainer.BottomToolStripPanel
            // 
            this.MasterToolStripContainer.BottomToolStripPanel.Controls.Add(this.MasterStatusStrip);
            // 
            // MasterToolStripContainer.ContentPanel
            // 
            this.MasterToolStripContainer.ContentPanel.Controls.Add(this.VerticalPanel);
            this.MasterToolStripContainer.ContentPanel.Controls.Add(this.HorizontalPanel);
            this.MasterToolStripContainer.ContentPanel.Size = new System.Drawing.Size(664, 339);
            this.MasterToolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MasterToolStripContainer.LeftToolStripPanelVisible = false;
            this.MasterToolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.MasterToolStripContainer.Name = "MasterToolStripContainer";
            this.MasterToolStripContainer.RightToolStripPanelVisible = false;
            this.MasterToolStripContainer.Size = new System.Drawing.Size(664, 412);
            this.MasterToolStripContainer.TabIndex = 0;
            // 
            // MasterToolStripContainer.TopToolStripPanel
            // 
            this.MasterToolStripContainer.TopToolStripPanel.Controls.Add(this.MasterMenuStrip);
            this.MasterToolStripContainer.TopToolStripPanel.Controls.Add(this.MasterToolStrip);
            // 
            // MasterStatusStrip
            // 
            this.MasterStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterStatusStrip.Location = new System.Drawing.Point(0, 0);
            this.MasterStatusStrip.Name = "MasterStatusStrip";
            this.MasterStatusStrip.Size = new System.Drawing.Size(664, 22);
            this.MasterStatusStrip.TabIndex = 0;
            // 
            // VerticalPanel
            // 
            this.VerticalPanel.Controls.Add(this.VerticalGrid);
            this.VerticalPanel.Controls.Add(this.EditingMonthlyRadioButton);
            this.VerticalPanel.Controls.Add(this.AutoBackupCheckEditor);
            this.VerticalPanel.Controls.Add(this.EditingWeeklyRadioButton);
            this.VerticalPanel.Controls.Add(this.RenderingDailyRadioButton);
            this.VerticalPanel.Controls.Add(this.EditingDailyRadioButton);
            this.VerticalPanel.Controls.Add(this.RenderingWeeklyRadioButton);
            this.VerticalPanel.Controls.Add(this.RenderingMonthlyRadioButton);
            this.VerticalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VerticalPanel.Location = new System.Drawing.Point(0, 0);
            this.VerticalPanel.Name = "VerticalPanel";
            this.VerticalPanel.Padding = new System.Windows.Forms.Padding(5);
            this.VerticalPanel.Size = new System.Drawing.Size(664, 339);
            this.VerticalPanel.TabIndex = 1;
            // 
            // VerticalGrid
            // 
            this.VerticalGrid.DataSource = this.VerticalGridDataSource;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.VerticalGrid.DisplayLayout.Appearance = appearance58;
            ultraGridBand7.CardSettings.AutoFit = true;
            ultraGridBand7.CardSettings.ShowCaption = false;
            ultraGridBand7.CardSettings.Style = Infragistics.Win.UltraWinGrid.CardStyle.StandardLabels;
            ultraGridBand7.CardView = true;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.Header.Caption = "システム名";
            ultraGridColumn23.Header.VisiblePosition = 0;
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn24.Header.Caption = "種類";
            ultraGridColumn24.Header.VisiblePosition = 1;
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn25.Header.Caption = "形名";
            ultraGridColumn25.Header.VisiblePosition = 2;
            ultraGridColumn25.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn25.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn25.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn26.Header.Caption = "IP アドレス";
            ultraGridColumn26.Header.VisiblePosition = 3;
            ultraGridColumn26.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn26.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn26.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn26.MaskInput = "nnn\\.nnn\\.nnn\\.nnn";
            ultraGridColumn26.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn26.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn26.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn26.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn26.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn27.Header.Caption = "締め時刻";
            ultraGridColumn27.Header.VisiblePosition = 4;
            ultraGridColumn27.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn27.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn27.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn27.MaskInput = "hh:mm";
            ultraGridColumn27.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn27.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn27.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn27.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn27.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn28.Header.Caption = "締め日";
            ultraGridColumn28.Header.VisiblePosition = 5;
            ultraGridColumn28.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn28.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn28.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn28.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn29.EditorComponent = this.AutoBackupCheckEditor;
            ultraGridColumn29.Header.Caption = "自動バックアップ";
            ultraGridColumn29.Header.VisiblePosition = 6;
            ultraGridColumn29.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn29.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn29.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn29.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn29.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn30.Header.Caption = "日次バックアップ使用";
            ultraGridColumn30.Header.VisiblePosition = 7;
            ultraGridColumn30.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn30.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn30.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn30.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn30.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn30.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 22);
            ultraGridColumn30.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn30.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn31.Format = "";
            ultraGridColumn31.Header.Caption = "日次バックアップ開始時刻";
            ultraGridColumn31.Header.VisiblePosition = 8;
            ultraGridColumn31.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn31.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn31.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn31.MaskInput = "hh:mm";
            ultraGridColumn31.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn31.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn31.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn31.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn31.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn31.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn31.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn31.Width = 81;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn32.Header.Caption = "週次バックアップ使用";
            ultraGridColumn32.Header.VisiblePosition = 9;
            ultraGridColumn32.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn32.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn32.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn32.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn32.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn32.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 22);
            ultraGridColumn32.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn33.Header.Caption = "週次バックアップ対象曜日";
            ultraGridColumn33.Header.VisiblePosition = 10;
            ultraGridColumn33.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn33.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn33.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn33.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn33.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn33.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn33.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn33.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn34.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn34.Format = "";
            ultraGridColumn34.Header.Caption = "週次バックアップ開始時刻";
            ultraGridColumn34.Header.VisiblePosition = 11;
            ultraGridColumn34.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn34.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn34.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn34.MaskInput = "hh:mm";
            ultraGridColumn34.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn34.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn34.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn34.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn34.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn34.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn34.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn34.Width = 81;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn35.Header.Caption = "月次バックアップ使用";
            ultraGridColumn35.Header.VisiblePosition = 12;
            ultraGridColumn35.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn35.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn35.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn35.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn35.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn35.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(90, 22);
            ultraGridColumn35.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn35.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn36.Header.Caption = "月次バックアップ対象日";
            ultraGridColumn36.Header.VisiblePosition = 13;
            ultraGridColumn36.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn36.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn36.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn36.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn36.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn36.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn36.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn36.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn37.Format = "";
            ultraGridColumn37.Header.Caption = "月次バックアップ開始時刻";
            ultraGridColumn37.Header.VisiblePosition = 14;
            ultraGridColumn37.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn37.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn37.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn37.MaskInput = "hh:mm";
            ultraGridColumn37.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn37.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn37.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn37.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn37.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn37.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn37.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn37.Width = 81;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn38.Header.Caption = "バックアップ保存フォルダ";
            ultraGridColumn38.Header.VisiblePosition = 15;
            ultraGridColumn38.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn38.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn38.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn38.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38});
            ultraGridGroup7.Header.Caption = "自動バックアップの日時";
            ultraGridGroup7.Key = "Item";
            ultraGridGroup7.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup7.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup7.RowLayoutGroupInfo.OriginY = 14;
            ultraGridGroup7.RowLayoutGroupInfo.SpanX = 4;
            ultraGridGroup7.RowLayoutGroupInfo.SpanY = 6;
            ultraGridBand7.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup7});
            ultraGridBand7.Override.DefaultRowHeight = 50;
            ultraGridBand7.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.VerticalGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.VerticalGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.VerticalGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.VerticalGrid.DisplayLayout.DefaultSelectedForeColor = System.Drawing.SystemColors.ControlText;
            appearance59.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance59.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance59.BorderColor = System.Drawing.SystemColors.Window;
            this.VerticalGrid.DisplayLayout.GroupByBox.Appearance = appearance59;
            appearance60.ForeColor = System.Drawing.SystemColors.GrayText;
            this.VerticalGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance60;
            this.VerticalGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance61.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance61.BackColor2 = System.Drawing.SystemColors.Control;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance61.ForeColor = System.Drawing.SystemColors.GrayText;
            this.VerticalGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance61;
            this.VerticalGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.VerticalGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.VerticalGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            appearance62.ForeColor = System.Drawing.SystemColors.ControlText;
            this.VerticalGrid.DisplayLayout.Override.ActiveCellAppearance = appearance62;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.Color.Silver;
            this.VerticalGrid.DisplayLayout.Override.ActiveRowAppearance = appearance63;
            this.VerticalGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.VerticalGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.VerticalGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            appearance64.ForeColor = System.Drawing.SystemColors.ControlText;
            this.VerticalGrid.DisplayLayout.Override.CardAreaAppearance = appearance64;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            appearance65.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.VerticalGrid.DisplayLayout.Override.CellAppearance = appearance65;
            this.VerticalGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.VerticalGrid.DisplayLayout.Override.CellPadding = 0;
            this.VerticalGrid.DisplayLayout.Override.DefaultRowHeight = 30;
            appearance66.BackColor = System.Drawing.SystemColors.Control;
            appearance66.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance66.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance66.BorderColor = System.Drawing.SystemColors.Window;
            this.VerticalGrid.DisplayLayout.Override.GroupByRowAppearance = appearance66;
            appearance67.TextHAlignAsString = "Left";
            this.VerticalGrid.DisplayLayout.Override.HeaderAppearance = appearance67;
            this.VerticalGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            this.VerticalGrid.DisplayLayout.Override.RowAppearance = appearance68;
            this.VerticalGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.VerticalGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.VerticalGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.VerticalGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance69.BackColor = System.Drawing.SystemColors.ControlLight;
            this.VerticalGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance69;
            this.VerticalGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.VerticalGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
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
            valueList1.Key = "WeeklyBackupTarget";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            valueListItem8.DataValue = 1;
            valueListItem33.DataValue = 2;
            valueListItem34.DataValue = 3;
            valueListItem35.DataValue = 4;
            valueListItem36.DataValue = 5;
            valueListItem37.DataValue = 6;
            valueListItem38.DataValue = 7;
            valueListItem39.DataValue = 8;
            valueListItem40.DataValue = 9;
            valueListItem41.DataValue = 10;
            valueListItem42.DataValue = 11;
            valueListItem43.DataValue = 12;
            valueListItem44.DataValue = 13;
            valueListItem45.DataValue = 14;
            valueListItem46.DataValue = 15;
            valueListItem47.DataValue = 16;
            valueListItem48.DataValue = 17;
            valueListItem49.DataValue = 18;
            valueListItem50.DataValue = 19;
            valueListItem51.DataValue = 20;
            valueListItem52.DataValue = 21;
            valueListItem53.DataValue = 22;
            valueListItem54.DataValue = 23;
            valueListItem55.DataValue = 24;
            valueListItem56.DataValue = 25;
            valueListItem60.DataValue = 26;
            valueListItem61.DataValue = 27;
            valueListItem62.DataValue = 28;
            valueListItem63.DataValue = 29;
            valueListItem64.DataValue = 30;
            valueListItem65.DataValue = 31;
            valueList2.Key = "MonthlyBackupTarget";
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem33,
            valueListItem34,
            valueListItem35,
            valueListItem36,
            valueListItem37,
            valueListItem38,
            valueListItem39,
            valueListItem40,
            valueListItem41,
            valueListItem42,
            valueListItem43,
            valueListItem44,
            valueListItem45,
            valueListItem46,
            valueListItem47,
            valueListItem48,
            valueListItem49,
            valueListItem50,
            valueListItem51,
            valueListItem52,
            valueListItem53,
            valueListItem54,
            valueListItem55,
            valueListItem56,
            valueListItem60,
            valueListItem61,
            valueListItem62,
            valueListItem63,
            valueListItem64,
            valueListItem65});
            this.VerticalGrid.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2});
            this.VerticalGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.VerticalGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VerticalGrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.VerticalGrid.Location = new System.Drawing.Point(5, 5);
            this.VerticalGrid.Name = "VerticalGrid";
            this.VerticalGrid.Size = new System.Drawing.Size(654, 329);
            this.VerticalGrid.TabIndex = 1;
            this.VerticalGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // VerticalGridDataSource
            // 
            ultraDataColumn20.DataType = typeof(int);
            ultraDataColumn21.DataType = typeof(object);
            ultraDataColumn23.DataType = typeof(System.DateTime);
            ultraDataColumn24.DataType = typeof(int);
            ultraDataColumn25.DataType = typeof(bool);
            ultraDataColumn26.DataType = typeof(bool);
            ultraDataColumn27.DataType = typeof(System.DateTime);
            ultraDataColumn28.DataType = typeof(bool);
            ultraDataColumn29.DataType = typeof(int);
            ultraDataColumn30.DataType = typeof(System.DateTime);
            ultraDataColumn31.DataType = typeof(bool);
            ultraDataColumn32.DataType = typeof(int);
            ultraDataColumn33.DataType = typeof(System.DateTime);
            this.VerticalGridDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34});
            this.VerticalGridDataSource.Band.Key = "バンド 0";
            // 
            // EditingMonthlyRadioButton
            // 
            this.EditingMonthlyRadioButton.AutoSize = true;
            this.EditingMonthlyRadioButton.Location = new System.Drawing.Point(109, 144);
            this.EditingMonthlyRadioButton.Name = "EditingMonthlyRadioButton";
            this.EditingMonthlyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.EditingMonthlyRadioButton.TabIndex = 19;
            this.EditingMonthlyRadioButton.TabStop = true;
            this.EditingMonthlyRadioButton.Text = "毎月";
            this.EditingMonthlyRadioButton.UseVisualStyleBackColor = true;
            // 
            // EditingWeeklyRadioButton
            // 
            this.EditingWeeklyRadioButton.AutoSize = true;
            this.EditingWeeklyRadioButton.Location = new System.Drawing.Point(109, 111);
            this.EditingWeeklyRadioButton.Name = "EditingWeeklyRadioButton";
            this.EditingWeeklyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.EditingWeeklyRadioButton.TabIndex = 18;
            this.EditingWeeklyRadioButton.TabStop = true;
            this.EditingWeeklyRadioButton.Text = "毎週";
            this.EditingWeeklyRadioButton.UseVisualStyleBackColor = true;
            // 
            // RenderingDailyRadioButton
            // 
            this.RenderingDailyRadioButton.AutoSize = true;
            this.RenderingDailyRadioButton.Location = new System.Drawing.Point(36, 79);
            this.RenderingDailyRadioButton.Name = "RenderingDailyRadioButton";
            this.RenderingDailyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.RenderingDailyRadioButton.TabIndex = 14;
            this.RenderingDailyRadioButton.TabStop = true;
            this.RenderingDailyRadioButton.Text = "毎日";
            this.RenderingDailyRadioButton.UseVisualStyleBackColor = true;
            // 
            // EditingDailyRadioButton
            // 
            this.EditingDailyRadioButton.AutoSize = true;
            this.EditingDailyRadioButton.Location = new System.Drawing.Point(109, 79);
            this.EditingDailyRadioButton.Name = "EditingDailyRadioButton";
            this.EditingDailyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.EditingDailyRadioButton.TabIndex = 17;
            this.EditingDailyRadioButton.TabStop = true;
            this.EditingDailyRadioButton.Text = "毎日";
            this.EditingDailyRadioButton.UseVisualStyleBackColor = true;
            // 
            // RenderingWeeklyRadioButton
            // 
            this.RenderingWeeklyRadioButton.AutoSize = true;
            this.RenderingWeeklyRadioButton.Location = new System.Drawing.Point(36, 111);
            this.RenderingWeeklyRadioButton.Name = "RenderingWeeklyRadioButton";
            this.RenderingWeeklyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.RenderingWeeklyRadioButton.TabIndex = 15;
            this.RenderingWeeklyRadioButton.TabStop = true;
            this.RenderingWeeklyRadioButton.Text = "毎週";
            this.RenderingWeeklyRadioButton.UseVisualStyleBackColor = true;
            // 
            // RenderingMonthlyRadioButton
            // 
            this.RenderingMonthlyRadioButton.AutoSize = true;
            this.RenderingMonthlyRadioButton.Location = new System.Drawing.Point(36, 144);
            this.RenderingMonthlyRadioButton.Name = "RenderingMonthlyRadioButton";
            this.RenderingMonthlyRadioButton.Size = new System.Drawing.Size(47, 16);
            this.RenderingMonthlyRadioButton.TabIndex = 16;
            this.RenderingMonthlyRadioButton.TabStop = true;
            this.RenderingMonthlyRadioButton.Text = "毎月";
            this.RenderingMonthlyRadioButton.UseVisualStyleBackColor = true;
            // 
            // HorizontalPanel
            // 
            this.HorizontalPanel.Controls.Add(this.HorizontalGrid);
            this.HorizontalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HorizontalPanel.Location = new System.Drawing.Point(0, 0);
            this.HorizontalPanel.Name = "HorizontalPanel";
            this.HorizontalPanel.Size = new System.Drawing.Size(664, 339);
            this.HorizontalPanel.TabIndex = 0;
            // 
            // HorizontalGrid
            // 
            this.HorizontalGrid.DataSource = this.HorizontalGridDataSource;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.HorizontalGrid.DisplayLayout.Appearance = appearance71;
            ultraGridColumn39.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance72.TextVAlignAsString = "Middle";
            ultraGridColumn39.CellAppearance = appearance72;
            ultraGridColumn39.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn39.Header.Caption = "システム名";
            ultraGridColumn39.Header.VisiblePosition = 0;
            ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance73.TextVAlignAsString = "Middle";
            ultraGridColumn40.CellAppearance = appearance73;
            ultraGridColumn40.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn40.Header.Caption = "種類";
            ultraGridColumn40.Header.VisiblePosition = 1;
            ultraGridColumn40.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn41.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance74.TextVAlignAsString = "Middle";
            ultraGridColumn41.CellAppearance = appearance74;
            ultraGridColumn41.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn41.Header.Caption = "形名";
            ultraGridColumn41.Header.VisiblePosition = 2;
            ultraGridColumn41.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn42.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance75.TextVAlignAsString = "Middle";
            ultraGridColumn42.CellAppearance = appearance75;
            ultraGridColumn42.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn42.Header.Caption = "IP アドレス";
            ultraGridColumn42.Header.VisiblePosition = 3;
            ultraGridColumn42.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn42.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn42.MaskInput = "nnn\\.nnn\\.nnn\\.nnn";
            ultraGridColumn42.MinWidth = 115;
            ultraGridColumn43.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn43.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn43.Header.Caption = "自動バックアップ";
            ultraGridColumn43.Header.VisiblePosition = 4;
            ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn44.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn44.Header.Caption = "バックアップ周期";
            ultraGridColumn44.Header.VisiblePosition = 5;
            ultraGridColumn44.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance76.TextHAlignAsString = "Right";
            ultraGridColumn45.CellAppearance = appearance76;
            ultraGridColumn45.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn45.Header.Caption = "バックアップ日時";
            ultraGridColumn45.Header.VisiblePosition = 6;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45});
            this.HorizontalGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.HorizontalGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.HorizontalGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance77.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance77.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance77.BorderColor = System.Drawing.SystemColors.Window;
            this.HorizontalGrid.DisplayLayout.GroupByBox.Appearance = appearance77;
            appearance78.ForeColor = System.Drawing.SystemColors.GrayText;
            this.HorizontalGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance78;
            this.HorizontalGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance79.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance79.BackColor2 = System.Drawing.SystemColors.Control;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance79.ForeColor = System.Drawing.SystemColors.GrayText;
            this.HorizontalGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance79;
            this.HorizontalGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.HorizontalGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.HorizontalGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            appearance80.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HorizontalGrid.DisplayLayout.Override.ActiveCellAppearance = appearance80;
            appearance81.BackColor = System.Drawing.SystemColors.Highlight;
            appearance81.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.HorizontalGrid.DisplayLayout.Override.ActiveRowAppearance = appearance81;
            this.HorizontalGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.HorizontalGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.HorizontalGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.HorizontalGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.HorizontalGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            this.HorizontalGrid.DisplayLayout.Override.CardAreaAppearance = appearance82;
            appearance83.BorderColor = System.Drawing.Color.Silver;
            appearance83.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.HorizontalGrid.DisplayLayout.Override.CellAppearance = appearance83;
            this.HorizontalGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.HorizontalGrid.DisplayLayout.Override.CellPadding = 0;
            appearance84.BackColor = System.Drawing.SystemColors.Control;
            appearance84.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance84.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance84.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance84.BorderColor = System.Drawing.SystemColors.Window;
            this.HorizontalGrid.DisplayLayout.Override.GroupByRowAppearance = appearance84;
            appearance85.TextHAlignAsString = "Left";
            this.HorizontalGrid.DisplayLayout.Override.HeaderAppearance = appearance85;
            this.HorizontalGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance86.BackColor = System.Drawing.SystemColors.Window;
            appearance86.BorderColor = System.Drawing.Color.Silver;
            this.HorizontalGrid.DisplayLayout.Override.RowAppearance = appearance86;
            this.HorizontalGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.HorizontalGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.HorizontalGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.HorizontalGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance87.BackColor = System.Drawing.SystemColors.ControlLight;
            this.HorizontalGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance87;
            this.HorizontalGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.HorizontalGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueListItem57.DataValue = 0;
            valueListItem57.DisplayText = "毎日";
            valueListItem58.DataValue = 1;
            valueListItem58.DisplayText = "毎週";
            valueListItem59.DataValue = 2;
            valueListItem59.DisplayText = "毎月";
            valueList3.Key = "BackupCycle";
            valueList3.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem57,
            valueListItem58,
            valueListItem59});
            this.HorizontalGrid.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList3});
            this.HorizontalGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.HorizontalGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HorizontalGrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.HorizontalGrid.Location = new System.Drawing.Point(0, 0);
            this.HorizontalGrid.Name = "HorizontalGrid";
            this.HorizontalGrid.Size = new System.Drawing.Size(664, 339);
            this.HorizontalGrid.TabIndex = 0;
            this.HorizontalGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.HorizontalGrid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.HorizontalGrid.AfterRowActivate += new System.EventHandler(this.HorizontalGrid_AfterRowActivate);
            this.HorizontalGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.HorizontalGrid_DoubleClickCell);
            // 
            // HorizontalGridDataSource
            // 
            ultraDataColumn37.DataType = typeof(object);
            ultraDataColumn39.DataType = typeof(bool);
            ultraDataColumn40.DataType = typeof(int);
            this.HorizontalGridDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn35,
            ultraDataColumn36,
            ultraDataColumn37,
            ultraDataColumn38,
            ultraDataColumn39,
            ultraDataColumn40,
            ultraDataColumn41});
            this.HorizontalGridDataSource.Band.Key = "バンド 0";
            // 
            // MasterMenuStrip
            // 
            this.MasterMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.EditToolStripMenuItem,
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
            // EditToolStripMenuItem
            // 
            this.EditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditNewToolStripMenuItem,
            this.EditEditToolStripMenuItem,
            this.EditToolStripSeparator1,
            this.EditDeleteToolStripMenuItem});
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            this.EditToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.EditToolStripMenuItem.Text = "編集(&E)";
            // 
            // EditNewToolStripMenuItem
            // 
            this.EditNewToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New16;
            this.EditNewToolStripMenuItem.Name = "EditNewToolStripMenuItem";
            this.EditNewToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.EditNewToolStripMenuItem.Text = "新規(&N)";
            this.EditNewToolStripMenuItem.Click += new System.EventHandler(this.EditNewToolStripMenuItem_Click);
            // 
            // EditEditToolStripMenuItem
            // 
            this.EditEditToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New_Edit16;
            this.EditEditToolStripMenuItem.Name = "EditEditToolStripMenuItem";
            this.EditEditToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.EditEditToolStripMenuItem.Text = "編集(&E)";
            this.EditEditToolStripMenuItem.Click += new System.EventHandler(this.EditEditToolStripMenuItem_Click);
            // 
            // EditToolStripSeparator1
            // 
            this.EditToolStripSeparator1.Name = "EditToolStripSeparator1";
            this.EditToolStripSeparator1.Size = new System.Drawing.Size(116, 6);
            // 
            // EditDeleteToolStripMenuItem
            // 
            this.EditDeleteToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New_Remove16;
            this.EditDeleteToolStripMenuItem.Name = "EditDeleteToolStripMenuItem";
            this.EditDeleteToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.EditDeleteToolStripMenuItem.Text = "削除(&D)";
            this.EditDeleteToolStripMenuItem.Click += new System.EventHandler(this.EditDeleteToolStripMenuItem_Click);
            // 
            // ExecuteToolStripMenuItem
            // 
            this.ExecuteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExecuteBackupToolStripMenuItem});
            this.ExecuteToolStripMenuItem.Name = "ExecuteToolStripMenuItem";
            this.ExecuteToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.ExecuteToolStripMenuItem.Text = "実行(&R)";
            // 
            // ExecuteBackupToolStripMenuItem
            // 
            this.ExecuteBackupToolStripMenuItem.Name = "ExecuteBackupToolStripMenuItem";
            this.ExecuteBackupToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.ExecuteBackupToolStripMenuItem.Text = "バックアップ(&R)";
            this.ExecuteBackupToolStripMenuItem.Click += new System.EventHandler(this.ExecuteBackupToolStripMenuItem_Click);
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
            this.HelpAboutToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.HelpAboutToolStripMenuItem.Text = "バージョン情報(&A)";
            this.HelpAboutToolStripMenuItem.Click += new System.EventHandler(this.HelpAboutToolStripMenuItem_Click);
            // 
            // MasterToolStrip
            // 
            this.MasterToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MasterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CreateToolStripButton,
            this.EditToolStripButton,
            this.ToolbarToolStripSeparator1,
            this.HorizontalToolStripButton,
            this.VerticalToolStripButton,
            this.PreviousToolStripButton,
            this.NextToolStripButton});
            this.MasterToolStrip.Location = new System.Drawing.Point(0, 26);
            this.MasterToolStrip.Name = "MasterToolStrip";
            this.MasterToolStrip.Padding = new System.Windows.Forms.Padding(12, 0, 1, 0);
            this.MasterToolStrip.Size = new System.Drawing.Size(664, 25);
            this.MasterToolStrip.Stretch = true;
            this.MasterToolStrip.TabIndex = 1;
            // 
            // CreateToolStripButton
            // 
            this.CreateToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CreateToolStripButton.Image = global::Midarel.RCS.Properties.Resources.New16;
            this.CreateToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CreateToolStripButton.Name = "CreateToolStripButton";
            this.CreateToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.CreateToolStripButton.Click += new System.EventHandler(this.CreateToolStripButton_Click);
            // 
            // EditToolStripButton
            // 
            this.EditToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditToolStripButton.Image = global::Midarel.RCS.Properties.Resources.New_Edit16;
            this.EditToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditToolStripButton.Name = "EditToolStripButton";
            this.EditToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.EditToolStripButton.Click += new System.EventHandler(this.EditToolStripButton_Click);
            // 
            // ToolbarToolStripSeparator1
            // 
            this.ToolbarToolStripSeparator1.Name = "ToolbarToolStripSeparator1";
            this.ToolbarToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // HorizontalToolStripButton
            // 
            this.HorizontalToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HorizontalToolStripButton.Image = global::Midarel.RCS.Properties.Resources.List_BulletsHS;
            this.HorizontalToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HorizontalToolStripButton.Name = "HorizontalToolStripButton";
            this.HorizontalToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.HorizontalToolStripButton.Click += new System.EventHandler(this.HorizontalToolStripButton_Click);
            // 
            // VerticalToolStripButton
            // 
            this.VerticalToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.VerticalToolStripButton.Image = global::Midarel.RCS.Properties.Resources.ExhibitList16;
            this.VerticalToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.VerticalToolStripButton.Name = "VerticalToolStripButton";
            this.VerticalToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.VerticalToolStripButton.Click += new System.EventHandler(this.VerticalToolStripButton_Click);
            // 
            // PreviousToolStripButton
            // 
            this.PreviousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PreviousToolStripButton.Image = global::Midarel.RCS.Properties.Resources.WindowDialogLeftArrow16;
            this.PreviousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PreviousToolStripButton.Name = "PreviousToolStripButton";
            this.PreviousToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PreviousToolStripButton.Click += new System.EventHandler(this.PreviousToolStripButton_Click);
            // 
            // NextToolStripButton
            // 
            this.NextToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NextToolStripButton.Image = global::Midarel.RCS.Properties.Resources.WindowDialogRightArrow16;
            this.NextToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NextToolStripButton.Name = "NextToolStripButton";
            this.NextToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.NextToolStripButton.Click += new System.EventHandler(this.NextToolStripButton_Click);
            // 
            // BackupListWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(664, 412);
            this.Controls.Add(this.MasterToolStripContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.MasterMenuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupListWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バックアップ設定詳細";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BackupListWindow_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.AutoBackupCheckEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).EndInit();
            this.MasterToolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.MasterToolStripContainer.BottomToolStripPanel.PerformLayout();
            this.MasterToolStripContainer.ContentPanel.ResumeLayout(false);
            this.MasterToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.MasterToolStripContainer.TopToolStripPanel.PerformLayout();
            this.MasterToolStripContainer.ResumeLayout(false);
            this.MasterToolStripContainer.PerformLayout();
            this.VerticalPanel.ResumeLayout(false);
            this.VerticalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalGridDataSource)).EndInit();
            this.HorizontalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalGridDataSource)).EndInit();
            this.MasterMenuStrip.ResumeLayout(false);
            this.MasterMenuStrip.PerformLayout();
            this.MasterToolStrip.ResumeLayout(false);
            this.MasterToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer MasterToolStripContainer;
        private System.Windows.Forms.StatusStrip MasterStatusStrip;
        private System.Windows.Forms.MenuStrip MasterMenuStrip;
        private System.Windows.Forms.ToolStrip MasterToolStrip;
        private System.Windows.Forms.Panel HorizontalPanel;
        private System.Windows.Forms.Panel VerticalPanel;
        private Infragistics.Win.UltraWinGrid.UltraGrid VerticalGrid;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileCloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpAboutToolStripMenuItem;
        private Controls.BindableToolStripButton HorizontalToolStripButton;
        private Controls.BindableToolStripButton VerticalToolStripButton;
        private Controls.BindableToolStripButton PreviousToolStripButton;
        private Controls.BindableToolStripButton NextToolStripButton;
        private Infragistics.Win.UltraWinGrid.UltraGrid HorizontalGrid;
        private System.Windows.Forms.ToolStripSeparator ToolbarToolStripSeparator1;
        private System.Windows.Forms.ToolStripButton CreateToolStripButton;
        private Controls.BindableToolStripButton EditToolStripButton;
        private System.Windows.Forms.BindingSource MasterBindingSource;
        private System.Windows.Forms.ToolStripMenuItem EditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditNewToolStripMenuItem;
        private Controls.BindableToolStripMenuItem EditEditToolStripMenuItem;
        private Controls.BindableToolStripMenuItem EditDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator EditToolStripSeparator1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor AutoBackupCheckEditor;
        private System.Windows.Forms.ToolStripMenuItem ExecuteToolStripMenuItem;
        private Controls.BindableToolStripMenuItem ExecuteBackupToolStripMenuItem;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource VerticalGridDataSource;
        private System.Windows.Forms.RadioButton RenderingMonthlyRadioButton;
        private System.Windows.Forms.RadioButton RenderingWeeklyRadioButton;
        private System.Windows.Forms.RadioButton RenderingDailyRadioButton;
        private System.Windows.Forms.RadioButton EditingMonthlyRadioButton;
        private System.Windows.Forms.RadioButton EditingWeeklyRadioButton;
        private System.Windows.Forms.RadioButton EditingDailyRadioButton;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource HorizontalGridDataSource;

    }
}
