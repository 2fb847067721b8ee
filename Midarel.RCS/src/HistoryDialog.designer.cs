namespace Midarel.RCS
{
    partial class HistoryDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ICondition[] icondition1 = new Infragistics.Win.ICondition[] {
            new Infragistics.Win.FormulaCondition("[IsError]")};
            Infragistics.Win.ConditionValueAppearance conditionValueAppearance1 = new Infragistics.Win.ConditionValueAppearance(icondition1, new Infragistics.Win.Appearance[] {
            appearance5});
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Content");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ICondition[] icondition2 = new Infragistics.Win.ICondition[] {
            new Infragistics.Win.FormulaCondition("[IsError]")};
            Infragistics.Win.ConditionValueAppearance conditionValueAppearance2 = new Infragistics.Win.ConditionValueAppearance(icondition2, new Infragistics.Win.Appearance[] {
            appearance8});
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsError");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Content");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IsError");
            this.ListPanel = new System.Windows.Forms.Panel();
            this.HistoryGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.HistoryCalcManager = new Infragistics.Win.UltraWinCalcManager.UltraCalcManager(this.components);
            this.HistoryDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.MasterToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.MasterStatusStrip = new System.Windows.Forms.StatusStrip();
            this.MessageToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.MasterMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExecuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExecuteDeleteToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MasterToolStrip = new System.Windows.Forms.ToolStrip();
            this.DeleteToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryCalcManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryDataSource)).BeginInit();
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
            this.ListPanel.Controls.Add(this.HistoryGrid);
            this.ListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListPanel.Location = new System.Drawing.Point(0, 0);
            this.ListPanel.Name = "ListPanel";
            this.ListPanel.Size = new System.Drawing.Size(584, 239);
            this.ListPanel.TabIndex = 1;
            // 
            // HistoryGrid
            // 
            this.HistoryGrid.CalcManager = this.HistoryCalcManager;
            this.HistoryGrid.DataSource = this.HistoryDataSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.HistoryGrid.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance4.TextVAlignAsString = "Middle";
            ultraGridColumn1.CellAppearance = appearance4;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn1.Format = "yyyy/MM/dd HH:mm:ss";
            ultraGridColumn1.Header.Caption = "日時";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(64)))), ((int)(((byte)(75)))));
            ultraGridColumn1.ValueBasedAppearance = conditionValueAppearance1;
            ultraGridColumn1.Width = 160;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance7.TextVAlignAsString = "Middle";
            ultraGridColumn2.CellAppearance = appearance7;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn2.Header.Caption = "内容";
            ultraGridColumn2.Header.VisiblePosition = 1;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            appearance8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(64)))), ((int)(((byte)(75)))));
            ultraGridColumn2.ValueBasedAppearance = conditionValueAppearance2;
            ultraGridColumn2.Width = 403;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.HistoryGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.HistoryGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.HistoryGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.HistoryGrid.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.HistoryGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.HistoryGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.HistoryGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.HistoryGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.HistoryGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.HistoryGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HistoryGrid.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.HistoryGrid.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.HistoryGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.HistoryGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.HistoryGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.HistoryGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.HistoryGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.HistoryGrid.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.HistoryGrid.DisplayLayout.Override.CellAppearance = appearance15;
            this.HistoryGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.HistoryGrid.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.HistoryGrid.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.HistoryGrid.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.TextHAlignAsString = "Left";
            this.HistoryGrid.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.HistoryGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.HistoryGrid.DisplayLayout.Override.RowAppearance = appearance18;
            this.HistoryGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.HistoryGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.HistoryGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.HistoryGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.HistoryGrid.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.HistoryGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.HistoryGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.HistoryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HistoryGrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.HistoryGrid.Location = new System.Drawing.Point(0, 0);
            this.HistoryGrid.Name = "HistoryGrid";
            this.HistoryGrid.Size = new System.Drawing.Size(584, 239);
            this.HistoryGrid.TabIndex = 0;
            this.HistoryGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.HistoryGrid.AfterRowActivate += new System.EventHandler(this.HistoryGrid_AfterRowActivate);
            this.HistoryGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.HistoryGrid_AfterSelectChange);
            // 
            // HistoryCalcManager
            // 
            this.HistoryCalcManager.ContainingControl = this;
            // 
            // HistoryDataSource
            // 
            ultraDataColumn1.DataType = typeof(System.DateTime);
            ultraDataColumn3.DataType = typeof(bool);
            this.HistoryDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            this.HistoryDataSource.Band.Key = "バンド 0";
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
            this.MasterToolStripContainer.ContentPanel.Size = new System.Drawing.Size(584, 239);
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
            this.ExecuteToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.MasterMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MasterMenuStrip.Name = "MasterMenuStrip";
            this.MasterMenuStrip.Size = new System.Drawing.Size(584, 26);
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
            this.ExecuteDeleteToolStripMenuItem});
            this.ExecuteToolStripMenuItem.Name = "ExecuteToolStripMenuItem";
            this.ExecuteToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.ExecuteToolStripMenuItem.Text = "実行(&E)";
            // 
            // ExecuteDeleteToolStripMenuItem
            // 
            this.ExecuteDeleteToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New_Remove16;
            this.ExecuteDeleteToolStripMenuItem.Name = "ExecuteDeleteToolStripMenuItem";
            this.ExecuteDeleteToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ExecuteDeleteToolStripMenuItem.Text = "削除(&D)";
            this.ExecuteDeleteToolStripMenuItem.Click += new System.EventHandler(this.ExecuteDeleteToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpVersionToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.HelpToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // HelpVersionToolStripMenuItem
            // 
            this.HelpVersionToolStripMenuItem.Name = "HelpVersionToolStripMenuItem";
            this.HelpVersionToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.HelpVersionToolStripMenuItem.Text = "バージョン情報(&A)...";
            this.HelpVersionToolStripMenuItem.Click += new System.EventHandler(this.HelpVersionToolStripMenuItem_Click);
            // 
            // MasterToolStrip
            // 
            this.MasterToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MasterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteToolStripButton});
            this.MasterToolStrip.Location = new System.Drawing.Point(0, 26);
            this.MasterToolStrip.Name = "MasterToolStrip";
            this.MasterToolStrip.Padding = new System.Windows.Forms.Padding(12, 0, 1, 0);
            this.MasterToolStrip.Size = new System.Drawing.Size(584, 25);
            this.MasterToolStrip.Stretch = true;
            this.MasterToolStrip.TabIndex = 1;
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
            // HistoryDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(584, 312);
            this.Controls.Add(this.MasterToolStripContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.MasterMenuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HistoryDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "履歴";
            this.ListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HistoryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryCalcManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryDataSource)).EndInit();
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
        private Infragistics.Win.UltraWinGrid.UltraGrid HistoryGrid;
        private System.Windows.Forms.ToolStripContainer MasterToolStripContainer;
        private System.Windows.Forms.StatusStrip MasterStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel MessageToolStripStatusLabel;
        private System.Windows.Forms.MenuStrip MasterMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileCloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExecuteToolStripMenuItem;
        private RCS.Controls.BindableToolStripMenuItem ExecuteDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStrip MasterToolStrip;
        private RCS.Controls.BindableToolStripButton DeleteToolStripButton;
        private System.Windows.Forms.BindingSource MasterBindingSource;
        private Infragistics.Win.UltraWinCalcManager.UltraCalcManager HistoryCalcManager;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource HistoryDataSource;
    }
}
