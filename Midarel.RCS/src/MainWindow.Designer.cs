namespace Midarel.RCS
{
	partial class MainWindow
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
			this.MasterMenuStrip = new System.Windows.Forms.MenuStrip();
			this.MasterToolStrip = new System.Windows.Forms.ToolStrip();
			this.MasterStatusStrip = new System.Windows.Forms.StatusStrip();
			this.MessageToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.RecommendationToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ExecuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ExecuteDownloadToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecuteCreateAllToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecuteDisplayToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecutePeriodToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecuteToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ExecuteCopyToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecuteToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ExecuteCancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SettingSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SettingBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SettingBillingToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.SettingToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.SettingLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LanguageChineseToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageCzechToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageGermanToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageEnglishToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageSpanishToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageFrenchToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageGreekToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageCroatianToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageItalianToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageJapaneseToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageDutchToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguagePolishToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguagePortugueseToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageRussianToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.LanguageTurkishToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolRefreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpDebugToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.HelpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DownloadToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.CreateAllToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.DisplayToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.PeriodToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.CopyToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.BillingToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.SystemToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.BackupToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.RefreshToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.CancelToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.SystemGroupBox = new System.Windows.Forms.GroupBox();
			this.SystemListBox = new System.Windows.Forms.ListBox();
			this.SelectionPanel = new System.Windows.Forms.Panel();
			this.MonthlyGroupBox = new System.Windows.Forms.GroupBox();
			this.MonthlySelector = new Midarel.RALRIRO.Controls.ReportSelector();
			this.DailyGroupBox = new System.Windows.Forms.GroupBox();
			this.DailyCalendar = new Midarel.RCS.Controls.ReportCalendar();
			this.HistoryGroupBox = new System.Windows.Forms.GroupBox();
			this.HistoryGridView = new System.Windows.Forms.DataGridView();
			this.HistorySelectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.HistoryCreatedColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HistoryBeginColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HistoryEndColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.SystemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.MonthlyBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.DailyBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.LanguageBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.MasterMenuStrip.SuspendLayout();
			this.MasterToolStrip.SuspendLayout();
			this.MasterStatusStrip.SuspendLayout();
			this.SystemGroupBox.SuspendLayout();
			this.SelectionPanel.SuspendLayout();
			this.MonthlyGroupBox.SuspendLayout();
			this.DailyGroupBox.SuspendLayout();
			this.HistoryGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.HistoryGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SystemsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MonthlyBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DailyBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LanguageBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// MasterMenuStrip
			// 
			this.MasterMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FileToolStripMenuItem,
			this.ExecuteToolStripMenuItem,
			this.SettingToolStripMenuItem,
			this.ToolToolStripMenuItem,
			this.HelpToolStripMenuItem});
			this.MasterMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.MasterMenuStrip.Name = "MasterMenuStrip";
			this.MasterMenuStrip.Size = new System.Drawing.Size(880, 24);
			this.MasterMenuStrip.TabIndex = 0;
			// 
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FileExitToolStripMenuItem});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Text = "ファイル(&F)";
			// 
			// FileExitToolStripMenuItem
			// 
			this.FileExitToolStripMenuItem.Name = "FileExitToolStripMenuItem";
			this.FileExitToolStripMenuItem.Text = "終了(&X)";
			this.FileExitToolStripMenuItem.Click += new System.EventHandler(this.FileExitToolStripMenuItem_Click);
			// 
			// ExecuteToolStripMenuItem
			// 
			this.ExecuteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ExecuteDownloadToolStripMenuItem,
			this.ExecuteCreateAllToolStripMenuItem,
			this.ExecuteDisplayToolStripMenuItem,
			this.ExecutePeriodToolStripMenuItem,
			this.ExecuteToolStripSeparator1,
			this.ExecuteCopyToolStripMenuItem,
			this.ExecuteToolStripSeparator2,
			this.ExecuteCancelToolStripMenuItem});
			this.ExecuteToolStripMenuItem.Name = "ExecuteToolStripMenuItem";
			this.ExecuteToolStripMenuItem.Text = "実行(&E)";
			// 
			// ExecuteDownloadToolStripMenuItem
			// 
			this.ExecuteDownloadToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.DownloadFile16;
			this.ExecuteDownloadToolStripMenuItem.Name = "ExecuteDownloadToolStripMenuItem";
			this.ExecuteDownloadToolStripMenuItem.Text = "データ取得と帳票作成(&D)";
			this.ExecuteDownloadToolStripMenuItem.Click += new System.EventHandler(this.DownloadToolStripButton_Click);
			// 
			// ExecuteCreateAllToolStripMenuItem
			// 
			this.ExecuteCreateAllToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.HourglassRun16;
			this.ExecuteCreateAllToolStripMenuItem.Name = "ExecuteCreateAllToolStripMenuItem";
			this.ExecuteCreateAllToolStripMenuItem.Text = "一括作成(&A)";
			this.ExecuteCreateAllToolStripMenuItem.Click += new System.EventHandler(this.CreateAllToolStripButton_Click);
			// 
			// ExecuteDisplayToolStripMenuItem
			// 
			this.ExecuteDisplayToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Print_Preview16;
			this.ExecuteDisplayToolStripMenuItem.Name = "ExecuteDisplayToolStripMenuItem";
			this.ExecuteDisplayToolStripMenuItem.Text = "帳票の表示(&V)";
			this.ExecuteDisplayToolStripMenuItem.Click += new System.EventHandler(this.DisplayToolStripButton_Click);
			// 
			// ExecutePeriodToolStripMenuItem
			// 
			this.ExecutePeriodToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Calendar_Blue16;
			this.ExecutePeriodToolStripMenuItem.Name = "ExecutePeriodToolStripMenuItem";
			this.ExecutePeriodToolStripMenuItem.Text = "期間集計(&P)...";
			this.ExecutePeriodToolStripMenuItem.Click += new System.EventHandler(this.PeriodToolStripButton_Click);
			// 
			// ExecuteToolStripSeparator1
			// 
			this.ExecuteToolStripSeparator1.Name = "ExecuteToolStripSeparator1";
			// 
			// ExecuteCopyToolStripMenuItem
			// 
			this.ExecuteCopyToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.EmptyDrive16;
			this.ExecuteCopyToolStripMenuItem.Name = "ExecuteCopyToolStripMenuItem";
			this.ExecuteCopyToolStripMenuItem.Text = "リムーバブルドライブからコピー(&R)...";
			this.ExecuteCopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripButton_Click);
			// 
			// ExecuteToolStripSeparator2
			// 
			this.ExecuteToolStripSeparator2.Name = "ExecuteToolStripSeparator2";
			// 
			// ExecuteCancelToolStripMenuItem
			// 
			this.ExecuteCancelToolStripMenuItem.Name = "ExecuteCancelToolStripMenuItem";
			this.ExecuteCancelToolStripMenuItem.Text = "中止(&C)";
			this.ExecuteCancelToolStripMenuItem.Click += new System.EventHandler(this.CancelToolStripButton_Click);
			// 
			// SettingToolStripMenuItem
			// 
			this.SettingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.SettingSystemToolStripMenuItem,
			this.SettingBackupToolStripMenuItem,
			this.SettingBillingToolStripMenuItem,
			this.SettingToolStripSeparator1,
			this.SettingLanguageToolStripMenuItem});
			this.SettingToolStripMenuItem.Name = "SettingToolStripMenuItem";
			this.SettingToolStripMenuItem.Text = "設定(&S)";
			// 
			// SettingSystemToolStripMenuItem
			// 
			this.SettingSystemToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.LaptopFind16;
			this.SettingSystemToolStripMenuItem.Name = "SettingSystemToolStripMenuItem";
			this.SettingSystemToolStripMenuItem.Text = "システム(&S)...";
			this.SettingSystemToolStripMenuItem.Click += new System.EventHandler(this.SystemToolStripButton_Click);
			// 
			// SettingBackupToolStripMenuItem
			// 
			this.SettingBackupToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Save16;
			this.SettingBackupToolStripMenuItem.Name = "SettingBackupToolStripMenuItem";
			this.SettingBackupToolStripMenuItem.Text = "バックアップ(&B)...";
			this.SettingBackupToolStripMenuItem.Click += new System.EventHandler(this.BackupToolStripButton_Click);
			// 
			// SettingBillingToolStripMenuItem
			// 
			this.SettingBillingToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.List_BulletsHS;
			this.SettingBillingToolStripMenuItem.Name = "SettingBillingToolStripMenuItem";
			this.SettingBillingToolStripMenuItem.Text = "課金スケジュール(&C)...";
			this.SettingBillingToolStripMenuItem.Click += new System.EventHandler(this.BillingToolStripButton_Click);
			// 
			// SettingToolStripSeparator1
			// 
			this.SettingToolStripSeparator1.Name = "SettingToolStripSeparator1";
			// 
			// SettingLanguageToolStripMenuItem
			// 
			this.SettingLanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.LanguageChineseToolStripMenuItem,
			this.LanguageCzechToolStripMenuItem,
			this.LanguageGermanToolStripMenuItem,
			this.LanguageEnglishToolStripMenuItem,
			this.LanguageSpanishToolStripMenuItem,
			this.LanguageFrenchToolStripMenuItem,
			this.LanguageGreekToolStripMenuItem,
			this.LanguageCroatianToolStripMenuItem,
			this.LanguageItalianToolStripMenuItem,
			this.LanguageJapaneseToolStripMenuItem,
			this.LanguageDutchToolStripMenuItem,
			this.LanguagePolishToolStripMenuItem,
			this.LanguagePortugueseToolStripMenuItem,
			this.LanguageRussianToolStripMenuItem,
			this.LanguageTurkishToolStripMenuItem});
			this.SettingLanguageToolStripMenuItem.Name = "SettingLanguageToolStripMenuItem";
			this.SettingLanguageToolStripMenuItem.Text = "言語(&L)";
			// 
			// LanguageChineseToolStripMenuItem
			// 
			this.LanguageChineseToolStripMenuItem.Name = "LanguageChineseToolStripMenuItem";
			this.LanguageChineseToolStripMenuItem.Tag = "zh";
			this.LanguageChineseToolStripMenuItem.Text = "中文";
			this.LanguageChineseToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageCzechToolStripMenuItem
			// 
			this.LanguageCzechToolStripMenuItem.Name = "LanguageCzechToolStripMenuItem";
			this.LanguageCzechToolStripMenuItem.Tag = "cs";
			this.LanguageCzechToolStripMenuItem.Text = "Čeština";
			this.LanguageCzechToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageGermanToolStripMenuItem
			// 
			this.LanguageGermanToolStripMenuItem.Name = "LanguageGermanToolStripMenuItem";
			this.LanguageGermanToolStripMenuItem.Tag = "de";
			this.LanguageGermanToolStripMenuItem.Text = "Deutsch";
			this.LanguageGermanToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageEnglishToolStripMenuItem
			// 
			this.LanguageEnglishToolStripMenuItem.Name = "LanguageEnglishToolStripMenuItem";
			this.LanguageEnglishToolStripMenuItem.Tag = "en";
			this.LanguageEnglishToolStripMenuItem.Text = "English";
			this.LanguageEnglishToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageSpanishToolStripMenuItem
			// 
			this.LanguageSpanishToolStripMenuItem.Name = "LanguageSpanishToolStripMenuItem";
			this.LanguageSpanishToolStripMenuItem.Tag = "es";
			this.LanguageSpanishToolStripMenuItem.Text = "Español";
			this.LanguageSpanishToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageFrenchToolStripMenuItem
			// 
			this.LanguageFrenchToolStripMenuItem.Name = "LanguageFrenchToolStripMenuItem";
			this.LanguageFrenchToolStripMenuItem.Tag = "fr";
			this.LanguageFrenchToolStripMenuItem.Text = "Français";
			this.LanguageFrenchToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageGreekToolStripMenuItem
			// 
			this.LanguageGreekToolStripMenuItem.Name = "LanguageGreekToolStripMenuItem";
			this.LanguageGreekToolStripMenuItem.Tag = "el";
			this.LanguageGreekToolStripMenuItem.Text = "Ελληνικά";
			this.LanguageGreekToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageCroatianToolStripMenuItem
			// 
			this.LanguageCroatianToolStripMenuItem.Name = "LanguageCroatianToolStripMenuItem";
			this.LanguageCroatianToolStripMenuItem.Tag = "hr";
			this.LanguageCroatianToolStripMenuItem.Text = "Hrvatski";
			this.LanguageCroatianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageItalianToolStripMenuItem
			// 
			this.LanguageItalianToolStripMenuItem.Name = "LanguageItalianToolStripMenuItem";
			this.LanguageItalianToolStripMenuItem.Tag = "it";
			this.LanguageItalianToolStripMenuItem.Text = "Italiano";
			this.LanguageItalianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageJapaneseToolStripMenuItem
			// 
			this.LanguageJapaneseToolStripMenuItem.Name = "LanguageJapaneseToolStripMenuItem";
			this.LanguageJapaneseToolStripMenuItem.Tag = "ja";
			this.LanguageJapaneseToolStripMenuItem.Text = "日本語";
			this.LanguageJapaneseToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageDutchToolStripMenuItem
			// 
			this.LanguageDutchToolStripMenuItem.Name = "LanguageDutchToolStripMenuItem";
			this.LanguageDutchToolStripMenuItem.Tag = "nl";
			this.LanguageDutchToolStripMenuItem.Text = "Nederlands";
			this.LanguageDutchToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguagePolishToolStripMenuItem
			// 
			this.LanguagePolishToolStripMenuItem.Name = "LanguagePolishToolStripMenuItem";
			this.LanguagePolishToolStripMenuItem.Tag = "pl";
			this.LanguagePolishToolStripMenuItem.Text = "Polski";
			this.LanguagePolishToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguagePortugueseToolStripMenuItem
			// 
			this.LanguagePortugueseToolStripMenuItem.Name = "LanguagePortugueseToolStripMenuItem";
			this.LanguagePortugueseToolStripMenuItem.Tag = "pt";
			this.LanguagePortugueseToolStripMenuItem.Text = "Português";
			this.LanguagePortugueseToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageRussianToolStripMenuItem
			// 
			this.LanguageRussianToolStripMenuItem.Name = "LanguageRussianToolStripMenuItem";
			this.LanguageRussianToolStripMenuItem.Tag = "ru";
			this.LanguageRussianToolStripMenuItem.Text = "Русский";
			this.LanguageRussianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// LanguageTurkishToolStripMenuItem
			// 
			this.LanguageTurkishToolStripMenuItem.Name = "LanguageTurkishToolStripMenuItem";
			this.LanguageTurkishToolStripMenuItem.Tag = "tr";
			this.LanguageTurkishToolStripMenuItem.Text = "Türkçe";
			this.LanguageTurkishToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
			// 
			// ToolToolStripMenuItem
			// 
			this.ToolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolHistoryToolStripMenuItem,
			this.ToolRefreshToolStripMenuItem});
			this.ToolToolStripMenuItem.Name = "ToolToolStripMenuItem";
			this.ToolToolStripMenuItem.Text = "ツール(&T)";
			// 
			// ToolHistoryToolStripMenuItem
			// 
			this.ToolHistoryToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.ExhibitList16;
			this.ToolHistoryToolStripMenuItem.Name = "ToolHistoryToolStripMenuItem";
			this.ToolHistoryToolStripMenuItem.Text = "操作履歴(&H)...";
			this.ToolHistoryToolStripMenuItem.Click += new System.EventHandler(this.HistoryToolStripMenuItem_Click);
			// 
			// ToolRefreshToolStripMenuItem
			// 
			this.ToolRefreshToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Refresh16;
			this.ToolRefreshToolStripMenuItem.Name = "ToolRefreshToolStripMenuItem";
			this.ToolRefreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.ToolRefreshToolStripMenuItem.Text = "最新の情報に更新(&R)";
			this.ToolRefreshToolStripMenuItem.Click += new System.EventHandler(this.RefreshToolStripButton_Click);
			// 
			// HelpToolStripMenuItem
			// 
			this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.HelpDebugToolStripMenuItem,
			this.HelpAboutToolStripMenuItem});
			this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
			this.HelpToolStripMenuItem.Text = "ヘルプ(&H)";
			// 
			// HelpDebugToolStripMenuItem
			// 
			this.HelpDebugToolStripMenuItem.Name = "HelpDebugToolStripMenuItem";
			this.HelpDebugToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.D)));
			this.HelpDebugToolStripMenuItem.Visible = false;
			this.HelpDebugToolStripMenuItem.Text = "デバッグ(&D)...";
			this.HelpDebugToolStripMenuItem.Click += new System.EventHandler(this.HelpDebugToolStripMenuItem_Click);
			// 
			// HelpAboutToolStripMenuItem
			// 
			this.HelpAboutToolStripMenuItem.Name = "HelpAboutToolStripMenuItem";
			this.HelpAboutToolStripMenuItem.Text = "バージョン情報(&A)...";
			this.HelpAboutToolStripMenuItem.Click += new System.EventHandler(this.HelpAboutToolStripMenuItem_Click);
			// 
			// MasterToolStrip
			// 
			this.MasterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.MasterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.DownloadToolStripButton,
			this.CreateAllToolStripButton,
			this.DisplayToolStripButton,
			this.PeriodToolStripButton,
			this.ToolStripSeparator1,
			this.CopyToolStripButton,
			this.BillingToolStripButton,
			this.ToolStripSeparator2,
			this.SystemToolStripButton,
			this.BackupToolStripButton,
			this.ToolStripSeparator3,
			this.RefreshToolStripButton,
			this.CancelToolStripButton});
			this.MasterToolStrip.Location = new System.Drawing.Point(0, 24);
			this.MasterToolStrip.Name = "MasterToolStrip";
			this.MasterToolStrip.Size = new System.Drawing.Size(880, 25);
			this.MasterToolStrip.TabIndex = 1;
			// 
			// DownloadToolStripButton
			// 
			this.DownloadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.DownloadToolStripButton.Image = global::Midarel.RCS.Properties.Resources.DownloadFile16;
			this.DownloadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DownloadToolStripButton.Name = "DownloadToolStripButton";
			this.DownloadToolStripButton.Text = "データ取得";
			this.DownloadToolStripButton.Click += new System.EventHandler(this.DownloadToolStripButton_Click);
			// 
			// CreateAllToolStripButton
			// 
			this.CreateAllToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.CreateAllToolStripButton.Image = global::Midarel.RCS.Properties.Resources.HourglassRun16;
			this.CreateAllToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CreateAllToolStripButton.Name = "CreateAllToolStripButton";
			this.CreateAllToolStripButton.Text = "一括作成";
			this.CreateAllToolStripButton.Click += new System.EventHandler(this.CreateAllToolStripButton_Click);
			// 
			// DisplayToolStripButton
			// 
			this.DisplayToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.DisplayToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Print_Preview16;
			this.DisplayToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DisplayToolStripButton.Name = "DisplayToolStripButton";
			this.DisplayToolStripButton.Text = "表示";
			this.DisplayToolStripButton.Click += new System.EventHandler(this.DisplayToolStripButton_Click);
			// 
			// PeriodToolStripButton
			// 
			this.PeriodToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.PeriodToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Calendar_Blue16;
			this.PeriodToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.PeriodToolStripButton.Name = "PeriodToolStripButton";
			this.PeriodToolStripButton.Text = "期間集計";
			this.PeriodToolStripButton.Click += new System.EventHandler(this.PeriodToolStripButton_Click);
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			// 
			// CopyToolStripButton
			// 
			this.CopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.CopyToolStripButton.Image = global::Midarel.RCS.Properties.Resources.EmptyDrive16;
			this.CopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CopyToolStripButton.Name = "CopyToolStripButton";
			this.CopyToolStripButton.Text = "コピー";
			this.CopyToolStripButton.Click += new System.EventHandler(this.CopyToolStripButton_Click);
			// 
			// BillingToolStripButton
			// 
			this.BillingToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.BillingToolStripButton.Image = global::Midarel.RCS.Properties.Resources.List_BulletsHS;
			this.BillingToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BillingToolStripButton.Name = "BillingToolStripButton";
			this.BillingToolStripButton.Text = "課金";
			this.BillingToolStripButton.Click += new System.EventHandler(this.BillingToolStripButton_Click);
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			// 
			// SystemToolStripButton
			// 
			this.SystemToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.SystemToolStripButton.Image = global::Midarel.RCS.Properties.Resources.LaptopFind16;
			this.SystemToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SystemToolStripButton.Name = "SystemToolStripButton";
			this.SystemToolStripButton.Text = "システム";
			this.SystemToolStripButton.Click += new System.EventHandler(this.SystemToolStripButton_Click);
			// 
			// BackupToolStripButton
			// 
			this.BackupToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.BackupToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Save16;
			this.BackupToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BackupToolStripButton.Name = "BackupToolStripButton";
			this.BackupToolStripButton.Text = "バックアップ";
			this.BackupToolStripButton.Click += new System.EventHandler(this.BackupToolStripButton_Click);
			// 
			// ToolStripSeparator3
			// 
			this.ToolStripSeparator3.Name = "ToolStripSeparator3";
			// 
			// RefreshToolStripButton
			// 
			this.RefreshToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.RefreshToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Refresh16;
			this.RefreshToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.RefreshToolStripButton.Name = "RefreshToolStripButton";
			this.RefreshToolStripButton.Text = "更新";
			this.RefreshToolStripButton.Click += new System.EventHandler(this.RefreshToolStripButton_Click);
			// 
			// CancelToolStripButton
			// 
			this.CancelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.CancelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CancelToolStripButton.Name = "CancelToolStripButton";
			this.CancelToolStripButton.Text = "中止";
			this.CancelToolStripButton.Click += new System.EventHandler(this.CancelToolStripButton_Click);
			// 
			// MasterStatusStrip
			// 
			this.MasterStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MessageToolStripStatusLabel,
			this.RecommendationToolStripStatusLabel});
			this.MasterStatusStrip.Location = new System.Drawing.Point(0, 438);
			this.MasterStatusStrip.Name = "MasterStatusStrip";
			this.MasterStatusStrip.Size = new System.Drawing.Size(880, 22);
			this.MasterStatusStrip.TabIndex = 4;
			// 
			// MessageToolStripStatusLabel
			// 
			this.MessageToolStripStatusLabel.Name = "MessageToolStripStatusLabel";
			this.MessageToolStripStatusLabel.Spring = true;
			this.MessageToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// RecommendationToolStripStatusLabel
			// 
			this.RecommendationToolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
			this.RecommendationToolStripStatusLabel.Image = global::Midarel.RCS.Properties.Resources.StatusFlagRedDownArrow.ToBitmap();
			this.RecommendationToolStripStatusLabel.Name = "RecommendationToolStripStatusLabel";
			this.RecommendationToolStripStatusLabel.Text = "期限を過ぎたデータ取得・バックアップがあります";
			this.RecommendationToolStripStatusLabel.Visible = false;
			// 
			// SystemGroupBox
			// 
			this.SystemGroupBox.Controls.Add(this.SystemListBox);
			this.SystemGroupBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.SystemGroupBox.Location = new System.Drawing.Point(0, 49);
			this.SystemGroupBox.Name = "SystemGroupBox";
			this.SystemGroupBox.Padding = new System.Windows.Forms.Padding(6);
			this.SystemGroupBox.Size = new System.Drawing.Size(200, 389);
			this.SystemGroupBox.TabIndex = 2;
			this.SystemGroupBox.TabStop = false;
			this.SystemGroupBox.Text = "システム";
			// 
			// SystemListBox
			// 
			this.SystemListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SystemListBox.IntegralHeight = false;
			this.SystemListBox.Location = new System.Drawing.Point(6, 21);
			this.SystemListBox.Name = "SystemListBox";
			this.SystemListBox.Size = new System.Drawing.Size(188, 362);
			this.SystemListBox.TabIndex = 0;
			this.SystemListBox.SelectedIndexChanged += new System.EventHandler(this.SystemListBox_SelectedIndexChanged);
			// 
			// SelectionPanel
			// 
			this.SelectionPanel.Controls.Add(this.HistoryGroupBox);
			this.SelectionPanel.Controls.Add(this.DailyGroupBox);
			this.SelectionPanel.Controls.Add(this.MonthlyGroupBox);
			this.SelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SelectionPanel.Location = new System.Drawing.Point(200, 49);
			this.SelectionPanel.Name = "SelectionPanel";
			this.SelectionPanel.Size = new System.Drawing.Size(680, 389);
			this.SelectionPanel.TabIndex = 3;
			// 
			// MonthlyGroupBox
			// 
			this.MonthlyGroupBox.Controls.Add(this.MonthlySelector);
			this.MonthlyGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.MonthlyGroupBox.Location = new System.Drawing.Point(0, 0);
			this.MonthlyGroupBox.Name = "MonthlyGroupBox";
			this.MonthlyGroupBox.Size = new System.Drawing.Size(680, 70);
			this.MonthlyGroupBox.TabIndex = 0;
			this.MonthlyGroupBox.TabStop = false;
			this.MonthlyGroupBox.Text = "月報";
			// 
			// MonthlySelector
			// 
			this.MonthlySelector.Location = new System.Drawing.Point(8, 20);
			this.MonthlySelector.Name = "MonthlySelector";
			this.MonthlySelector.Size = new System.Drawing.Size(595, 43);
			this.MonthlySelector.TabIndex = 0;
			// 
			// DailyGroupBox
			// 
			this.DailyGroupBox.Controls.Add(this.DailyCalendar);
			this.DailyGroupBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.DailyGroupBox.Location = new System.Drawing.Point(0, 70);
			this.DailyGroupBox.Name = "DailyGroupBox";
			this.DailyGroupBox.Size = new System.Drawing.Size(274, 319);
			this.DailyGroupBox.TabIndex = 1;
			this.DailyGroupBox.TabStop = false;
			this.DailyGroupBox.Text = "日報";
			// 
			// DailyCalendar
			// 
			this.DailyCalendar.Location = new System.Drawing.Point(8, 20);
			this.DailyCalendar.Name = "DailyCalendar";
			this.DailyCalendar.SelectionMode = Midarel.RCS.Controls.CalendarMode.Multiple;
			this.DailyCalendar.Size = new System.Drawing.Size(258, 286);
			this.DailyCalendar.TabIndex = 0;
			// 
			// HistoryGroupBox
			// 
			this.HistoryGroupBox.Controls.Add(this.HistoryGridView);
			this.HistoryGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HistoryGroupBox.Location = new System.Drawing.Point(274, 70);
			this.HistoryGroupBox.Name = "HistoryGroupBox";
			this.HistoryGroupBox.Padding = new System.Windows.Forms.Padding(6);
			this.HistoryGroupBox.Size = new System.Drawing.Size(406, 319);
			this.HistoryGroupBox.TabIndex = 2;
			this.HistoryGroupBox.TabStop = false;
			this.HistoryGroupBox.Text = "期間帳票";
			// 
			// HistoryGridView
			// 
			this.HistoryGridView.AllowUserToAddRows = false;
			this.HistoryGridView.AllowUserToDeleteRows = false;
			this.HistoryGridView.AllowUserToResizeRows = false;
			this.HistoryGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.HistoryGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.HistoryGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.HistorySelectedColumn,
			this.HistoryCreatedColumn,
			this.HistoryBeginColumn,
			this.HistoryEndColumn});
			this.HistoryGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HistoryGridView.Location = new System.Drawing.Point(6, 21);
			this.HistoryGridView.MultiSelect = false;
			this.HistoryGridView.Name = "HistoryGridView";
			this.HistoryGridView.ReadOnly = true;
			this.HistoryGridView.RowHeadersVisible = false;
			this.HistoryGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.HistoryGridView.Size = new System.Drawing.Size(394, 292);
			this.HistoryGridView.TabIndex = 0;
			this.HistoryGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.HistoryGridView_CellClick);
			// 
			// HistorySelectedColumn
			// 
			this.HistorySelectedColumn.DataPropertyName = "Selected";
			this.HistorySelectedColumn.FillWeight = 20F;
			this.HistorySelectedColumn.HeaderText = "";
			this.HistorySelectedColumn.Name = "HistorySelectedColumn";
			// 
			// HistoryCreatedColumn
			// 
			this.HistoryCreatedColumn.DataPropertyName = "CreatedDisplay";
			this.HistoryCreatedColumn.HeaderText = "作成日時";
			this.HistoryCreatedColumn.Name = "HistoryCreatedColumn";
			// 
			// HistoryBeginColumn
			// 
			this.HistoryBeginColumn.DataPropertyName = "BeginDisplay";
			this.HistoryBeginColumn.HeaderText = "開始";
			this.HistoryBeginColumn.Name = "HistoryBeginColumn";
			// 
			// HistoryEndColumn
			// 
			this.HistoryEndColumn.DataPropertyName = "EndDisplay";
			this.HistoryEndColumn.HeaderText = "終了";
			this.HistoryEndColumn.Name = "HistoryEndColumn";
			// 
			// MainWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(880, 460);
			this.Controls.Add(this.SelectionPanel);
			this.Controls.Add(this.SystemGroupBox);
			this.Controls.Add(this.MasterStatusStrip);
			this.Controls.Add(this.MasterToolStrip);
			this.Controls.Add(this.MasterMenuStrip);
			this.Icon = global::Midarel.RCS.Properties.Resources.SpreadsheetNumbersRun;
			this.MainMenuStrip = this.MasterMenuStrip;
			this.MainToolStrip = this.MasterToolStrip;
			this.Name = "MainWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Midarel RCS";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
			this.MasterMenuStrip.ResumeLayout(false);
			this.MasterMenuStrip.PerformLayout();
			this.MasterToolStrip.ResumeLayout(false);
			this.MasterToolStrip.PerformLayout();
			this.MasterStatusStrip.ResumeLayout(false);
			this.MasterStatusStrip.PerformLayout();
			this.SystemGroupBox.ResumeLayout(false);
			this.SelectionPanel.ResumeLayout(false);
			this.MonthlyGroupBox.ResumeLayout(false);
			this.DailyGroupBox.ResumeLayout(false);
			this.HistoryGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.HistoryGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SystemsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MonthlyBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DailyBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LanguageBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip MasterMenuStrip;
		private System.Windows.Forms.ToolStrip MasterToolStrip;
		private System.Windows.Forms.StatusStrip MasterStatusStrip;
		private System.Windows.Forms.ToolStripStatusLabel MessageToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel RecommendationToolStripStatusLabel;
		private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileExitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ExecuteToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem ExecuteDownloadToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem ExecuteCreateAllToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem ExecuteDisplayToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem ExecutePeriodToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator ExecuteToolStripSeparator1;
		private Midarel.RCS.Controls.BindableToolStripMenuItem ExecuteCopyToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator ExecuteToolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem ExecuteCancelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SettingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SettingSystemToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SettingBackupToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem SettingBillingToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator SettingToolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem SettingLanguageToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageChineseToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageCzechToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageGermanToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageEnglishToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageSpanishToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageFrenchToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageGreekToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageCroatianToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageItalianToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageJapaneseToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageDutchToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguagePolishToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguagePortugueseToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageRussianToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem LanguageTurkishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolHistoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolRefreshToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripMenuItem HelpDebugToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpAboutToolStripMenuItem;
		private Midarel.RCS.Controls.BindableToolStripButton DownloadToolStripButton;
		private Midarel.RCS.Controls.BindableToolStripButton CreateAllToolStripButton;
		private Midarel.RCS.Controls.BindableToolStripButton DisplayToolStripButton;
		private Midarel.RCS.Controls.BindableToolStripButton PeriodToolStripButton;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		private Midarel.RCS.Controls.BindableToolStripButton CopyToolStripButton;
		private Midarel.RCS.Controls.BindableToolStripButton BillingToolStripButton;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
		private System.Windows.Forms.ToolStripButton SystemToolStripButton;
		private System.Windows.Forms.ToolStripButton BackupToolStripButton;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator3;
		private System.Windows.Forms.ToolStripButton RefreshToolStripButton;
		private System.Windows.Forms.ToolStripButton CancelToolStripButton;
		private System.Windows.Forms.GroupBox SystemGroupBox;
		private System.Windows.Forms.ListBox SystemListBox;
		private System.Windows.Forms.Panel SelectionPanel;
		private System.Windows.Forms.GroupBox MonthlyGroupBox;
		private Midarel.RALRIRO.Controls.ReportSelector MonthlySelector;
		private System.Windows.Forms.GroupBox DailyGroupBox;
		private Midarel.RCS.Controls.ReportCalendar DailyCalendar;
		private System.Windows.Forms.GroupBox HistoryGroupBox;
		private System.Windows.Forms.DataGridView HistoryGridView;
		private System.Windows.Forms.DataGridViewCheckBoxColumn HistorySelectedColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn HistoryCreatedColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn HistoryBeginColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn HistoryEndColumn;
		private System.Windows.Forms.BindingSource MasterBindingSource;
		private System.Windows.Forms.BindingSource SystemsBindingSource;
		private System.Windows.Forms.BindingSource MonthlyBindingSource;
		private System.Windows.Forms.BindingSource DailyBindingSource;
		private System.Windows.Forms.BindingSource LanguageBindingSource;
	}
}
