namespace Midarel.RCS.Controls
{
    using System.ComponentModel;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;

    partial class ReportDatePicker
    {
        private IContainer components;

        #region コントロール

        private ControlPopup CalendarControlPopup;

        private ReportCalendar PickupCalendar;

        private System.Windows.Forms.Button DropdownButton;

        private System.Windows.Forms.Panel MainPanel;

        private UltraDateTimeEditor DateTimeTextBox;

        private System.Windows.Forms.Button MeterReadingNoButton;

        private System.Windows.Forms.Label MeterReadingNoLabel;
        #endregion

        #region コードの生成

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDatePicker));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.DropdownButton = new System.Windows.Forms.Button();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.MeterReadingNoButton = new System.Windows.Forms.Button();
            this.MeterReadingNoLabel = new System.Windows.Forms.Label();
            this.DateTimeTextBox = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.PickupCalendar = new Midarel.RCS.Controls.ReportCalendar();
            this.CalendarControlPopup = new Midarel.RCS.Controls.ControlPopup();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DateTimeTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // DropdownButton
            // 
            this.DropdownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DropdownButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DropdownButton.FlatAppearance.BorderSize = 0;
            this.DropdownButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.DropdownButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.DropdownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DropdownButton.Image = ((System.Drawing.Image)(resources.GetObject("DropdownButton.Image")));
            this.DropdownButton.Location = new System.Drawing.Point(174, -3);
            this.DropdownButton.Name = "DropdownButton";
            this.DropdownButton.Size = new System.Drawing.Size(20, 26);
            this.DropdownButton.TabIndex = 2;
            this.DropdownButton.UseVisualStyleBackColor = true;
            this.DropdownButton.Click += new System.EventHandler(this.DropdownButton_Click);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.MeterReadingNoButton);
            this.MainPanel.Controls.Add(this.MeterReadingNoLabel);
            this.MainPanel.Controls.Add(this.DateTimeTextBox);
            this.MainPanel.Controls.Add(this.DropdownButton);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(220, 23);
            this.MainPanel.TabIndex = 3;
            // 
            // MeterReadingNoButton
            // 
            this.MeterReadingNoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MeterReadingNoButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MeterReadingNoButton.FlatAppearance.BorderSize = 0;
            this.MeterReadingNoButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MeterReadingNoButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MeterReadingNoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MeterReadingNoButton.Image = ((System.Drawing.Image)(resources.GetObject("MeterReadingNoButton.Image")));
            this.MeterReadingNoButton.Location = new System.Drawing.Point(196, -3);
            this.MeterReadingNoButton.Name = "MeterReadingNoButton";
            this.MeterReadingNoButton.Size = new System.Drawing.Size(20, 26);
            this.MeterReadingNoButton.TabIndex = 3;
            this.MeterReadingNoButton.UseVisualStyleBackColor = true;
            this.MeterReadingNoButton.Click += new System.EventHandler(this.MeterReadingNoButton_Click);
            // 
            // MeterReadingNoLabel
            // 
            this.MeterReadingNoLabel.AutoSize = true;
            this.MeterReadingNoLabel.Location = new System.Drawing.Point(119, 4);
            this.MeterReadingNoLabel.Name = "MeterReadingNoLabel";
            this.MeterReadingNoLabel.Size = new System.Drawing.Size(0, 12);
            this.MeterReadingNoLabel.TabIndex = 1;
            // 
            // DateTimeTextBox
            // 
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor2 = System.Drawing.Color.Transparent;
            appearance1.BorderColor3DBase = System.Drawing.Color.Transparent;
            this.DateTimeTextBox.Appearance = appearance1;
            this.DateTimeTextBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.DateTimeTextBox.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.DateTimeTextBox.Location = new System.Drawing.Point(0, -1);
            this.DateTimeTextBox.MaskInput = "yyyy/mm/dd";
            this.DateTimeTextBox.Name = "DateTimeTextBox";
            this.DateTimeTextBox.Size = new System.Drawing.Size(113, 23);
            this.DateTimeTextBox.TabIndex = 0;
            this.DateTimeTextBox.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.DateTimeTextBox_BeforeExitEditMode);
            this.DateTimeTextBox.Enter += new System.EventHandler(this.DateTimeTextBox_Enter);
            this.DateTimeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateTimeTextBox_KeyDown);
            // 
            // PickupCalendar
            // 
            this.PickupCalendar.BackColor = System.Drawing.SystemColors.Control;
            this.PickupCalendar.Location = new System.Drawing.Point(0, 55);
            this.PickupCalendar.MeterReadingDate = ((System.Collections.ObjectModel.ObservableCollection<System.DateTime>)(resources.GetObject("PickupCalendar.MeterReadingDate")));
            this.PickupCalendar.Name = "PickupCalendar";
            this.PickupCalendar.ScheduledDate = null;
            this.PickupCalendar.SelectedDate = ((System.Collections.ObjectModel.ObservableCollection<System.DateTime>)(resources.GetObject("PickupCalendar.SelectedDate")));
            this.PickupCalendar.Size = new System.Drawing.Size(258, 286);
            this.PickupCalendar.SufScheduledDate = null;
            this.PickupCalendar.TabIndex = 1;
            this.PickupCalendar.TargetDate = new System.DateTime(2013, 9, 16, 0, 0, 0, 0);
            this.PickupCalendar.TopWeekday = System.DayOfWeek.Sunday;
            this.PickupCalendar.ValidDate = ((System.Collections.ObjectModel.ObservableCollection<System.DateTime>)(resources.GetObject("PickupCalendar.ValidDate")));
            this.PickupCalendar.SelectedDateChanged += new System.EventHandler(this.PickupCalendar_SelectedDateChanged);
            // 
            // CalendarControlPopup
            // 
            this.CalendarControlPopup.Contents = this.PickupCalendar;
            this.CalendarControlPopup.Direction = System.Drawing.ContentAlignment.BottomRight;
            // 
            // ReportDatePicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.PickupCalendar);
            this.Name = "ReportDatePicker";
            this.Size = new System.Drawing.Size(220, 23);
            this.Load += new System.EventHandler(this.ReportDatePicker_Load);
            this.Leave += new System.EventHandler(this.ReportDatePicker_Leave);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DateTimeTextBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
