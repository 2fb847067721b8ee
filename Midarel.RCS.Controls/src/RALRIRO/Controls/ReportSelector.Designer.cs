namespace Midarel.RALRIRO.Controls {
    partial class ReportSelector {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region コンポーネント デザイナーで生成されたコード
        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.NextYearLabel = new System.Windows.Forms.Label();
            this.PreviousYearLabel = new System.Windows.Forms.Label();
            this.TargetPeriodEditor = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.Month5CheckBox = new System.Windows.Forms.CheckBox();
            this.Month4CheckBox = new System.Windows.Forms.CheckBox();
            this.Month3CheckBox = new System.Windows.Forms.CheckBox();
            this.Month2CheckBox = new System.Windows.Forms.CheckBox();
            this.Month1CheckBox = new System.Windows.Forms.CheckBox();
            this.Month10CheckBox = new System.Windows.Forms.CheckBox();
            this.Month9CheckBox = new System.Windows.Forms.CheckBox();
            this.Month8CheckBox = new System.Windows.Forms.CheckBox();
            this.Month7CheckBox = new System.Windows.Forms.CheckBox();
            this.Month6CheckBox = new System.Windows.Forms.CheckBox();
            this.Month12CheckBox = new System.Windows.Forms.CheckBox();
            this.Month11CheckBox = new System.Windows.Forms.CheckBox();
            this.MasterToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // NextYearLabel
            // 
            this.NextYearLabel.BackColor = System.Drawing.Color.DarkGray;
            this.NextYearLabel.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.NextYearLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.NextYearLabel.Location = new System.Drawing.Point(113, 8);
            this.NextYearLabel.Name = "NextYearLabel";
            this.NextYearLabel.Size = new System.Drawing.Size(34, 26);
            this.NextYearLabel.TabIndex = 56;
            this.NextYearLabel.Text = ">";
            this.NextYearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NextYearLabel.Click += new System.EventHandler(this.NextYearLabel_Click);
            // 
            // PreviousYearLabel
            // 
            this.PreviousYearLabel.BackColor = System.Drawing.Color.DarkGray;
            this.PreviousYearLabel.Cursor = System.Windows.Forms.Cursors.PanWest;
            this.PreviousYearLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PreviousYearLabel.Location = new System.Drawing.Point(4, 8);
            this.PreviousYearLabel.Name = "PreviousYearLabel";
            this.PreviousYearLabel.Size = new System.Drawing.Size(34, 26);
            this.PreviousYearLabel.TabIndex = 55;
            this.PreviousYearLabel.Text = "<";
            this.PreviousYearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PreviousYearLabel.Click += new System.EventHandler(this.PreviousYearLabel_Click);
            // 
            // TargetPeriodEditor
            // 
            appearance1.TextHAlignAsString = "Center";
            this.TargetPeriodEditor.Appearance = appearance1;
            this.TargetPeriodEditor.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.TargetPeriodEditor.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.TargetPeriodEditor.Location = new System.Drawing.Point(39, 11);
            appearance2.ForeColor = System.Drawing.Color.Gray;
            this.TargetPeriodEditor.MaskLiteralsAppearance = appearance2;
            this.TargetPeriodEditor.Name = "TargetPeriodEditor";
            this.TargetPeriodEditor.NonAutoSizeHeight = 19;
            this.TargetPeriodEditor.Nullable = false;
            this.TargetPeriodEditor.Size = new System.Drawing.Size(73, 19);
            this.TargetPeriodEditor.TabIndex = 54;
            this.TargetPeriodEditor.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.TargetPeriodEditor_MaskValidationError);
            this.TargetPeriodEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TargetPeriodEditor_KeyDown);
            this.TargetPeriodEditor.Validated += new System.EventHandler(this.TargetPeriodEditor_Validated);
            // 
            // Month5CheckBox
            // 
            this.Month5CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month5CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month5CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month5CheckBox.FlatAppearance.BorderSize = 0;
            this.Month5CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month5CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month5CheckBox.Location = new System.Drawing.Point(303, 4);
            this.Month5CheckBox.Name = "Month5CheckBox";
            this.Month5CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month5CheckBox.TabIndex = 61;
            this.Month5CheckBox.Text = "5";
            this.Month5CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month5CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month4CheckBox
            // 
            this.Month4CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month4CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month4CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month4CheckBox.FlatAppearance.BorderSize = 0;
            this.Month4CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month4CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month4CheckBox.Location = new System.Drawing.Point(267, 4);
            this.Month4CheckBox.Name = "Month4CheckBox";
            this.Month4CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month4CheckBox.TabIndex = 60;
            this.Month4CheckBox.Text = "4";
            this.Month4CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month4CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month3CheckBox
            // 
            this.Month3CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month3CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month3CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month3CheckBox.FlatAppearance.BorderSize = 0;
            this.Month3CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month3CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month3CheckBox.Location = new System.Drawing.Point(231, 4);
            this.Month3CheckBox.Name = "Month3CheckBox";
            this.Month3CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month3CheckBox.TabIndex = 59;
            this.Month3CheckBox.Text = "3";
            this.Month3CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month3CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month2CheckBox
            // 
            this.Month2CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month2CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month2CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month2CheckBox.FlatAppearance.BorderSize = 0;
            this.Month2CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month2CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month2CheckBox.Location = new System.Drawing.Point(195, 4);
            this.Month2CheckBox.Name = "Month2CheckBox";
            this.Month2CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month2CheckBox.TabIndex = 58;
            this.Month2CheckBox.Text = "2";
            this.Month2CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month2CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month1CheckBox
            // 
            this.Month1CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month1CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month1CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month1CheckBox.FlatAppearance.BorderSize = 0;
            this.Month1CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month1CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month1CheckBox.Location = new System.Drawing.Point(159, 4);
            this.Month1CheckBox.Name = "Month1CheckBox";
            this.Month1CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month1CheckBox.TabIndex = 57;
            this.Month1CheckBox.Text = "1";
            this.Month1CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month1CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month10CheckBox
            // 
            this.Month10CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month10CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month10CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month10CheckBox.FlatAppearance.BorderSize = 0;
            this.Month10CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month10CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month10CheckBox.Location = new System.Drawing.Point(483, 4);
            this.Month10CheckBox.Name = "Month10CheckBox";
            this.Month10CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month10CheckBox.TabIndex = 66;
            this.Month10CheckBox.Text = "10";
            this.Month10CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month10CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month9CheckBox
            // 
            this.Month9CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month9CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month9CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month9CheckBox.FlatAppearance.BorderSize = 0;
            this.Month9CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month9CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month9CheckBox.Location = new System.Drawing.Point(447, 4);
            this.Month9CheckBox.Name = "Month9CheckBox";
            this.Month9CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month9CheckBox.TabIndex = 65;
            this.Month9CheckBox.Text = "9";
            this.Month9CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month9CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month8CheckBox
            // 
            this.Month8CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month8CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month8CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month8CheckBox.FlatAppearance.BorderSize = 0;
            this.Month8CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month8CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month8CheckBox.Location = new System.Drawing.Point(411, 4);
            this.Month8CheckBox.Name = "Month8CheckBox";
            this.Month8CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month8CheckBox.TabIndex = 64;
            this.Month8CheckBox.Text = "8";
            this.Month8CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month8CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month7CheckBox
            // 
            this.Month7CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month7CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month7CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month7CheckBox.FlatAppearance.BorderSize = 0;
            this.Month7CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month7CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month7CheckBox.Location = new System.Drawing.Point(375, 4);
            this.Month7CheckBox.Name = "Month7CheckBox";
            this.Month7CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month7CheckBox.TabIndex = 63;
            this.Month7CheckBox.Text = "7";
            this.Month7CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month7CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month6CheckBox
            // 
            this.Month6CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month6CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month6CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month6CheckBox.FlatAppearance.BorderSize = 0;
            this.Month6CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month6CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month6CheckBox.Location = new System.Drawing.Point(339, 4);
            this.Month6CheckBox.Name = "Month6CheckBox";
            this.Month6CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month6CheckBox.TabIndex = 62;
            this.Month6CheckBox.Text = "6";
            this.Month6CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month6CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month12CheckBox
            // 
            this.Month12CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month12CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month12CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month12CheckBox.FlatAppearance.BorderSize = 0;
            this.Month12CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month12CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month12CheckBox.Location = new System.Drawing.Point(555, 4);
            this.Month12CheckBox.Name = "Month12CheckBox";
            this.Month12CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month12CheckBox.TabIndex = 68;
            this.Month12CheckBox.Text = "12";
            this.Month12CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month12CheckBox.UseVisualStyleBackColor = false;
            // 
            // Month11CheckBox
            // 
            this.Month11CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Month11CheckBox.BackColor = System.Drawing.Color.DarkGray;
            this.Month11CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Month11CheckBox.FlatAppearance.BorderSize = 0;
            this.Month11CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Month11CheckBox.ForeColor = System.Drawing.Color.Black;
            this.Month11CheckBox.Location = new System.Drawing.Point(519, 4);
            this.Month11CheckBox.Name = "Month11CheckBox";
            this.Month11CheckBox.Size = new System.Drawing.Size(34, 34);
            this.Month11CheckBox.TabIndex = 67;
            this.Month11CheckBox.Text = "11";
            this.Month11CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Month11CheckBox.UseVisualStyleBackColor = false;
            // 
            // ReportSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.Month12CheckBox);
            this.Controls.Add(this.Month11CheckBox);
            this.Controls.Add(this.Month10CheckBox);
            this.Controls.Add(this.Month9CheckBox);
            this.Controls.Add(this.Month8CheckBox);
            this.Controls.Add(this.Month7CheckBox);
            this.Controls.Add(this.Month6CheckBox);
            this.Controls.Add(this.Month5CheckBox);
            this.Controls.Add(this.Month4CheckBox);
            this.Controls.Add(this.Month3CheckBox);
            this.Controls.Add(this.Month2CheckBox);
            this.Controls.Add(this.Month1CheckBox);
            this.Controls.Add(this.NextYearLabel);
            this.Controls.Add(this.PreviousYearLabel);
            this.Controls.Add(this.TargetPeriodEditor);
            this.Name = "ReportSelector";
            this.Size = new System.Drawing.Size(595, 43);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label NextYearLabel;
        private System.Windows.Forms.Label PreviousYearLabel;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit TargetPeriodEditor;
        private System.Windows.Forms.CheckBox Month5CheckBox;
        private System.Windows.Forms.CheckBox Month4CheckBox;
        private System.Windows.Forms.CheckBox Month3CheckBox;
        private System.Windows.Forms.CheckBox Month2CheckBox;
        private System.Windows.Forms.CheckBox Month1CheckBox;
        private System.Windows.Forms.CheckBox Month10CheckBox;
        private System.Windows.Forms.CheckBox Month9CheckBox;
        private System.Windows.Forms.CheckBox Month8CheckBox;
        private System.Windows.Forms.CheckBox Month7CheckBox;
        private System.Windows.Forms.CheckBox Month6CheckBox;
        private System.Windows.Forms.CheckBox Month12CheckBox;
        private System.Windows.Forms.CheckBox Month11CheckBox;
        private System.Windows.Forms.ToolTip MasterToolTip;
    }
}
