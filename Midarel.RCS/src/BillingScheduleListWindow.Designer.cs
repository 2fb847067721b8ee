namespace Midarel.RCS
{
	partial class BillingScheduleListWindow
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("No");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FloorName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TenantName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AreaName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ScheduleName");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn No = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("No");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn FloorName = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FloorName");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn TenantName = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TenantName");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn AreaName = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AreaName");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn UnitName = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UnitName");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ScheduleName = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ScheduleName");
			this.ListPanel = new System.Windows.Forms.Panel();
			this.ScheduleGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ScheduleCalcManager = new Infragistics.Win.UltraWinCalcManager.UltraCalcManager(this.components);
			this.ScheduleDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.MasterToolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.MasterStatusStrip = new System.Windows.Forms.StatusStrip();
			this.MessageToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.MasterMenuStrip = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileSaveToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.FileUploadToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.FileDownloadToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.FileToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.FileCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ExecuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ExecuteNewToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecuteCopyToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecutePasteToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecuteDeleteToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecuteEditToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.MasterToolStrip = new System.Windows.Forms.ToolStrip();
			this.UploadToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.DownloadToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.SaveToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.NewToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.CopyToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.PasteToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.DeleteToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.EditToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ListPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ScheduleGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ScheduleCalcManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ScheduleDataSource)).BeginInit();
			this.MasterToolStripContainer.BottomToolStripPanel.SuspendLayout();
			this.MasterToolStripContainer.ContentPanel.SuspendLayout();
			this.MasterToolStripContainer.TopToolStripPanel.SuspendLayout();
			this.MasterToolStripContainer.SuspendLayout();
			this.MasterStatusStrip.SuspendLayout();
			this.MasterMenuStrip.SuspendLayout();
			this.MasterToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ListPanel
			// 
			this.ListPanel.Controls.Add(this.ScheduleGrid);
			this.ListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListPanel.Location = new System.Drawing.Point(0, 0);
			this.ListPanel.Name = "ListPanel";
			this.ListPanel.Size = new System.Drawing.Size(584, 241);
			this.ListPanel.TabIndex = 1;
			// 
			// ScheduleGrid
			// 
			this.ScheduleGrid.CalcManager = this.ScheduleCalcManager;
			this.ScheduleGrid.DataSource = this.ScheduleDataSource;
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ScheduleGrid.DisplayLayout.Appearance = appearance2;
			this.ScheduleGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			appearance1.TextVAlignAsString = "Middle";
			ultraGridColumn1.CellAppearance = appearance1;
			ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn1.Header.Caption = "No";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 50;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance1.TextVAlignAsString = "Middle";
			ultraGridColumn2.CellAppearance = appearance1;
			ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn2.Header.Caption = "FloorName";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 90;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance1.TextVAlignAsString = "Middle";
			ultraGridColumn3.CellAppearance = appearance1;
			ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn3.Header.Caption = "TenantName";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 90;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance1.TextVAlignAsString = "Middle";
			ultraGridColumn4.CellAppearance = appearance1;
			ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn4.Header.Caption = "AreaName";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 90;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance1.TextVAlignAsString = "Middle";
			ultraGridColumn5.CellAppearance = appearance1;
			ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn5.Header.Caption = "UnitName";
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Width = 90;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance1.TextVAlignAsString = "Middle";
			ultraGridColumn6.CellAppearance = appearance1;
			ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn6.Header.Caption = "ScheduleName";
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Width = 156;
			ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
			this.ScheduleGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ScheduleGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ScheduleGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.ScheduleGrid.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ScheduleGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
			this.ScheduleGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ScheduleGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ScheduleGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ScheduleGrid.DisplayLayout.MaxRowScrollRegions = 1;
			this.ScheduleGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ScheduleGrid.DisplayLayout.Override.ActiveCellAppearance = appearance7;
			appearance15.BackColor = System.Drawing.SystemColors.Highlight;
			appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ScheduleGrid.DisplayLayout.Override.ActiveRowAppearance = appearance15;
			this.ScheduleGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ScheduleGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ScheduleGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ScheduleGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ScheduleGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			this.ScheduleGrid.DisplayLayout.Override.CardAreaAppearance = appearance11;
			appearance17.BorderColor = System.Drawing.Color.Silver;
			appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ScheduleGrid.DisplayLayout.Override.CellAppearance = appearance17;
			this.ScheduleGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ScheduleGrid.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			this.ScheduleGrid.DisplayLayout.Override.CellPadding = 0;
			appearance18.BackColor = System.Drawing.SystemColors.Control;
			appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance18.BorderColor = System.Drawing.SystemColors.Window;
			this.ScheduleGrid.DisplayLayout.Override.GroupByRowAppearance = appearance18;
			appearance10.TextHAlignAsString = "Left";
			this.ScheduleGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ScheduleGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.BorderColor = System.Drawing.Color.Silver;
			this.ScheduleGrid.DisplayLayout.Override.RowAppearance = appearance12;
			this.ScheduleGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ScheduleGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			this.ScheduleGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ScheduleGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
			this.ScheduleGrid.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Automatic;
			this.ScheduleGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ScheduleGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ScheduleGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ScheduleGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScheduleGrid.Font = new System.Drawing.Font("Tahoma", 9F);
			this.ScheduleGrid.Location = new System.Drawing.Point(0, 0);
			this.ScheduleGrid.Name = "ScheduleGrid";
			this.ScheduleGrid.Size = new System.Drawing.Size(584, 239);
			this.ScheduleGrid.TabIndex = 0;
			this.ScheduleGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ScheduleGrid.AfterRowActivate += new System.EventHandler(this.ScheduleGrid_AfterRowActivate);
			this.ScheduleGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ScheduleGrid_AfterSelectChange);
			this.ScheduleGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ScheduleGrid_ClickCell);
			// 
			// ScheduleCalcManager
			// 
			this.ScheduleCalcManager.ContainingControl = this;
			// 
			// ScheduleDataSource
			// 
			this.ScheduleDataSource.Band.Columns.AddRange(new object[] {
            No,
            FloorName,
            TenantName,
            AreaName,
            UnitName,
            ScheduleName});
			this.ScheduleDataSource.Band.Key = "バンド 0";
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
			this.MasterToolStripContainer.ContentPanel.Controls.Add(this.ListPanel);
			this.MasterToolStripContainer.ContentPanel.Size = new System.Drawing.Size(584, 241);
			this.MasterToolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MasterToolStripContainer.LeftToolStripPanelVisible = false;
			this.MasterToolStripContainer.Location = new System.Drawing.Point(0, 0);
			this.MasterToolStripContainer.Name = "MasterToolStripContainer";
			this.MasterToolStripContainer.RightToolStripPanelVisible = false;
			this.MasterToolStripContainer.Size = new System.Drawing.Size(584, 312);
			this.MasterToolStripContainer.TabIndex = 2;
			this.MasterToolStripContainer.Text = "toolStripContainer1";
			// 
			// MasterToolStripContainer.TopToolStripPanel
			// 
			this.MasterToolStripContainer.TopToolStripPanel.Controls.Add(this.MasterMenuStrip);
			this.MasterToolStripContainer.TopToolStripPanel.Controls.Add(this.MasterToolStrip);
			// 
			// MasterStatusStrip
			// 
			this.MasterStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.MasterStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MessageToolStripStatusLabel});
			this.MasterStatusStrip.Location = new System.Drawing.Point(0, 0);
			this.MasterStatusStrip.Name = "MasterStatusStrip";
			this.MasterStatusStrip.Size = new System.Drawing.Size(584, 22);
			this.MasterStatusStrip.TabIndex = 0;
			// 
			// MessageToolStripStatusLabel
			// 
			this.MessageToolStripStatusLabel.Name = "MessageToolStripStatusLabel";
			this.MessageToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// MasterMenuStrip
			// 
			this.MasterMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.MasterMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.ExecuteToolStripMenuItem});
			this.MasterMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.MasterMenuStrip.Name = "MasterMenuStrip";
			this.MasterMenuStrip.Size = new System.Drawing.Size(584, 26);
			this.MasterMenuStrip.TabIndex = 0;
			// 
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileDownloadToolStripMenuItem,
            this.FileUploadToolStripMenuItem,
            this.FileSaveToolStripMenuItem,
            this.FileToolStripSeparator,
            this.FileCloseToolStripMenuItem});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Size = new System.Drawing.Size(66, 22);
			this.FileToolStripMenuItem.Text = "ファイル(&F)";
			// 
			// FileSaveToolStripMenuItem
			// 
			this.FileSaveToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Save16;
			this.FileSaveToolStripMenuItem.Name = "FileSaveToolStripMenuItem";
			this.FileSaveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.FileSaveToolStripMenuItem.Text = "保存(&S)";
			this.FileSaveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripButton_Click);
			// 
			// FileUploadToolStripMenuItem
			// 
			this.FileUploadToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.UploadFile16;
			this.FileUploadToolStripMenuItem.Name = "FileUploadToolStripMenuItem";
			this.FileUploadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.FileUploadToolStripMenuItem.Text = "アップロード(&U)";
			this.FileUploadToolStripMenuItem.Click += new System.EventHandler(this.UploadToolStripButton_Click);
			// 
			// FileDownloadToolStripMenuItem
			// 
			this.FileDownloadToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.DownloadFile16;
			this.FileDownloadToolStripMenuItem.Name = "FileDownloadToolStripMenuItem";
			this.FileDownloadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.FileDownloadToolStripMenuItem.Text = "ダウンロード(&D)";
			this.FileDownloadToolStripMenuItem.Click += new System.EventHandler(this.DownloadToolStripButton_Click);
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
            this.ExecuteNewToolStripMenuItem,
            this.ExecuteCopyToolStripMenuItem,
            this.ExecutePasteToolStripMenuItem,
            this.ExecuteDeleteToolStripMenuItem,
            this.ExecuteEditToolStripMenuItem});
			this.ExecuteToolStripMenuItem.Name = "ExecuteToolStripMenuItem";
			this.ExecuteToolStripMenuItem.Size = new System.Drawing.Size(57, 22);
			this.ExecuteToolStripMenuItem.Text = "実行(&E)";
			// 
			// ExecuteNewToolStripMenuItem
			// 
			this.ExecuteNewToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New16;
			this.ExecuteNewToolStripMenuItem.Name = "ExecuteNewToolStripMenuItem";
			this.ExecuteNewToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.ExecuteNewToolStripMenuItem.Text = "新規作成(&N)";
			this.ExecuteNewToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripButton_Click);
			// 
			// ExecuteCopyToolStripMenuItem
			// 
			this.ExecuteCopyToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Copy16;
			this.ExecuteCopyToolStripMenuItem.Name = "ExecuteCopyToolStripMenuItem";
			this.ExecuteCopyToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.ExecuteCopyToolStripMenuItem.Text = "コピー(&C)";
			this.ExecuteCopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripButton_Click);
			// 
			// ExecutePasteToolStripMenuItem
			// 
			this.ExecutePasteToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.MultiCopy16;
			this.ExecutePasteToolStripMenuItem.Name = "ExecutePasteToolStripMenuItem";
			this.ExecutePasteToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.ExecutePasteToolStripMenuItem.Text = "貼り付け(&P)";
			this.ExecutePasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripButton_Click);
			// 
			// ExecuteDeleteToolStripMenuItem
			// 
			this.ExecuteDeleteToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New_Remove16;
			this.ExecuteDeleteToolStripMenuItem.Name = "ExecuteDeleteToolStripMenuItem";
			this.ExecuteDeleteToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.ExecuteDeleteToolStripMenuItem.Text = "削除(&D)";
			this.ExecuteDeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripButton_Click);
			// 
			// ExecuteEditToolStripMenuItem
			// 
			this.ExecuteEditToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New_Edit16;
			this.ExecuteEditToolStripMenuItem.Name = "ExecuteEditToolStripMenuItem";
			this.ExecuteEditToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.ExecuteEditToolStripMenuItem.Text = "編集 : スケジュール名(&E)";
			this.ExecuteEditToolStripMenuItem.Click += new System.EventHandler(this.EditToolStripButton_Click);
			// 
			// MasterToolStrip
			// 
			this.MasterToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.MasterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.MasterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DownloadToolStripButton,
            this.UploadToolStripButton,
            this.SaveToolStripButton,
            this.toolStripSeparator1,
            this.NewToolStripButton,
            this.CopyToolStripButton,
            this.PasteToolStripButton,
            this.DeleteToolStripButton,
            this.EditToolStripButton});
			this.MasterToolStrip.Location = new System.Drawing.Point(0, 26);
			this.MasterToolStrip.Name = "MasterToolStrip";
			this.MasterToolStrip.Padding = new System.Windows.Forms.Padding(12, 0, 1, 0);
			this.MasterToolStrip.Size = new System.Drawing.Size(584, 25);
			this.MasterToolStrip.Stretch = true;
			this.MasterToolStrip.TabIndex = 1;
			// 
			// UploadToolStripButton
			// 
			this.UploadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.UploadToolStripButton.Image = global::Midarel.RCS.Properties.Resources.UploadFile16;
			this.UploadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.UploadToolStripButton.Name = "UploadToolStripButton";
			this.UploadToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.UploadToolStripButton.Click += new System.EventHandler(this.UploadToolStripButton_Click);
			// 
			// DownloadToolStripButton
			// 
			this.DownloadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DownloadToolStripButton.Image = global::Midarel.RCS.Properties.Resources.DownloadFile16;
			this.DownloadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DownloadToolStripButton.Name = "DownloadToolStripButton";
			this.DownloadToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.DownloadToolStripButton.Click += new System.EventHandler(this.DownloadToolStripButton_Click);
			// 
			// SaveToolStripButton
			// 
			this.SaveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.SaveToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Save16;
			this.SaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SaveToolStripButton.Name = "SaveToolStripButton";
			this.SaveToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.SaveToolStripButton.Click += new System.EventHandler(this.SaveToolStripButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// NewToolStripButton
			// 
			this.NewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.NewToolStripButton.Image = global::Midarel.RCS.Properties.Resources.New16;
			this.NewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.NewToolStripButton.Name = "NewToolStripButton";
			this.NewToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.NewToolStripButton.Click += new System.EventHandler(this.NewToolStripButton_Click);
			// 
			// CopyToolStripButton
			// 
			this.CopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.CopyToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Copy16;
			this.CopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CopyToolStripButton.Name = "CopyToolStripButton";
			this.CopyToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.CopyToolStripButton.Click += new System.EventHandler(this.CopyToolStripButton_Click);
			// 
			// PasteToolStripButton
			// 
			this.PasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.PasteToolStripButton.Image = global::Midarel.RCS.Properties.Resources.MultiCopy16;
			this.PasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.PasteToolStripButton.Name = "PasteToolStripButton";
			this.PasteToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.PasteToolStripButton.Click += new System.EventHandler(this.PasteToolStripButton_Click);
			// 
			// DeleteToolStripButton
			// 
			this.DeleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DeleteToolStripButton.Image = global::Midarel.RCS.Properties.Resources.New_Remove16;
			this.DeleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DeleteToolStripButton.Name = "DeleteToolStripButton";
			this.DeleteToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.DeleteToolStripButton.Click += new System.EventHandler(this.DeleteToolStripButton_Click);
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
			// BillingScheduleListWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(584, 312);
			this.Controls.Add(this.MasterToolStripContainer);
			this.MainMenuStrip = this.MasterMenuStrip;
			this.MinimumSize = new System.Drawing.Size(600, 350);
			this.Name = "BillingScheduleListWindow";
			this.SavePosition = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "課金スケジュール登録";
			this.Shown += new System.EventHandler(this.BillingScheduleListWindow_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BillingScheduleListWindow_FormClosing);
			this.ListPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ScheduleGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ScheduleCalcManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ScheduleDataSource)).EndInit();
			this.MasterToolStripContainer.BottomToolStripPanel.ResumeLayout(false);
			this.MasterToolStripContainer.BottomToolStripPanel.PerformLayout();
			this.MasterToolStripContainer.ContentPanel.ResumeLayout(false);
			this.MasterToolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.MasterToolStripContainer.TopToolStripPanel.PerformLayout();
			this.MasterToolStripContainer.ResumeLayout(false);
			this.MasterToolStripContainer.PerformLayout();
			this.MasterStatusStrip.ResumeLayout(false);
			this.MasterStatusStrip.PerformLayout();
			this.MasterMenuStrip.ResumeLayout(false);
			this.MasterMenuStrip.PerformLayout();
			this.MasterToolStrip.ResumeLayout(false);
			this.MasterToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel ListPanel;
		private Infragistics.Win.UltraWinGrid.UltraGrid ScheduleGrid;
		private System.Windows.Forms.ToolStripContainer MasterToolStripContainer;
		private System.Windows.Forms.StatusStrip MasterStatusStrip;
		private System.Windows.Forms.ToolStripStatusLabel MessageToolStripStatusLabel;
		private System.Windows.Forms.MenuStrip MasterMenuStrip;
		private System.Windows.Forms.ToolStrip MasterToolStrip;
		private System.Windows.Forms.BindingSource MasterBindingSource;
		private Infragistics.Win.UltraWinCalcManager.UltraCalcManager ScheduleCalcManager;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ScheduleDataSource;
		private Controls.BindableToolStripButton SaveToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private Controls.BindableToolStripButton NewToolStripButton;
		private Controls.BindableToolStripButton CopyToolStripButton;
		private Controls.BindableToolStripButton PasteToolStripButton;
		private Controls.BindableToolStripButton DeleteToolStripButton;
		private Controls.BindableToolStripButton EditToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ExecuteToolStripMenuItem;
		private Controls.BindableToolStripMenuItem FileSaveToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator FileToolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem FileCloseToolStripMenuItem;
		private Controls.BindableToolStripMenuItem ExecuteNewToolStripMenuItem;
		private Controls.BindableToolStripMenuItem ExecuteCopyToolStripMenuItem;
		private Controls.BindableToolStripMenuItem ExecutePasteToolStripMenuItem;
		private Controls.BindableToolStripMenuItem ExecuteDeleteToolStripMenuItem;
		private Controls.BindableToolStripMenuItem ExecuteEditToolStripMenuItem;
		private Controls.BindableToolStripMenuItem FileUploadToolStripMenuItem;
		private Controls.BindableToolStripMenuItem FileDownloadToolStripMenuItem;
		private Controls.BindableToolStripButton UploadToolStripButton;
		private Controls.BindableToolStripButton DownloadToolStripButton;
	}
}
