/*
 * A dialog for viewing one time zone's name and editing its unit price per kWh, bound to a
 * ChargingUnitPriceViewModel through MasterBindingSource. The constructor that takes a view model
 * builds the controls, attaches the bindings and then sets the binding source's DataSource, which
 * fills the controls. OK and Cancel close the dialog with the matching DialogResult. Price edits
 * are written into the view model as the value changes, and nothing in this dialog reverts them on
 * Cancel.
 */
using System.Windows.Forms;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS
{
    /// <summary>
    /// 時間帯ごとの課金単価を編集するダイアログクラスです。
    /// </summary>
    public class ChargingUnitPriceDialog : BaseWindow
    {
        #region Private Fields

        /// <summary>
        /// 編集対象のビューモデルを表します。
        /// </summary>
        private ChargingUnitPriceViewModel viewModel = null;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="ChargingUnitPriceDialog"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ChargingUnitPriceDialog()
        {
            // コンポーネントを初期化します。
            this.InitializeComponent();
        }

        /// <summary>
        /// <see cref="ChargingUnitPriceDialog"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="viewModel">編集対象のビューモデルです。</param>
        public ChargingUnitPriceDialog( ChargingUnitPriceViewModel viewModel )
            : this()
        {
            // フィールドを初期化します。
            this.viewModel = viewModel;
            // Bindings are added before the data source is set, so the controls read the view
            // model's values once ShowViewModel assigns it; the parameterless constructor leaves
            // both steps undone.
            this.InitializeBinding();
            this.ShowViewModel();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// コントロールへのデータのバインドを設定します。
        /// </summary>
        private void InitializeBinding()
        {
            var source = this.MasterBindingSource;
            // The label only displays TimeZoneName; the default update mode does not matter for a
            // Label's Text, which the user cannot edit.
            this.TimeZoneNameLabel.DataBindings.Add( "Text", source, "TimeZoneName" );
            // OnPropertyChanged pushes each new Value into UnitPrice immediately rather than on
            // validation; the control limits input to 0 through 9999.99 with two decimal places.
            this.UnitPriceNumericUpDown.DataBindings.Add( "Value", source, "UnitPrice", true, DataSourceUpdateMode.OnPropertyChanged );
        }

        /// <summary>
        /// ビューモデルを表示します。
        /// </summary>
        private void ShowViewModel()
        {
            // Assigning the view model as DataSource is what makes the existing bindings read its
            // TimeZoneName and UnitPrice.
            this.MasterBindingSource.DataSource = this.viewModel;
        }

        #endregion

        #region Designer

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button OKActionButton;
        private System.Windows.Forms.Button CancelActionButton;
        private System.Windows.Forms.NumericUpDown UnitPriceNumericUpDown;
        private System.Windows.Forms.Label TimeZoneNameLabel;
        private System.Windows.Forms.GroupBox TimeZoneGroupBox;
        private System.Windows.Forms.GroupBox UnitPriceGroupBox;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with the container.
        /// </summary>
        private System.Windows.Forms.BindingSource MasterBindingSource;
        private System.Windows.Forms.Panel MainPanel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OKActionButton = new System.Windows.Forms.Button();
            this.CancelActionButton = new System.Windows.Forms.Button();
            this.UnitPriceNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TimeZoneNameLabel = new System.Windows.Forms.Label();
            this.TimeZoneGroupBox = new System.Windows.Forms.GroupBox();
            this.UnitPriceGroupBox = new System.Windows.Forms.GroupBox();
            this.MasterBindingSource = new System.Windows.Forms.BindingSource( this.components );
            this.MainPanel = new System.Windows.Forms.Panel();
            ( (System.ComponentModel.ISupportInitialize)( this.UnitPriceNumericUpDown ) ).BeginInit();
            this.TimeZoneGroupBox.SuspendLayout();
            this.UnitPriceGroupBox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.MasterBindingSource ) ).BeginInit();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKActionButton
            // 
            this.OKActionButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKActionButton.Location = new System.Drawing.Point( 30, 155 );
            this.OKActionButton.Name = "OKActionButton";
            this.OKActionButton.Size = new System.Drawing.Size( 75, 23 );
            this.OKActionButton.TabIndex = 2;
            this.OKActionButton.Text = "OK";
            this.OKActionButton.UseVisualStyleBackColor = true;
            // 
            // CancelActionButton
            // 
            this.CancelActionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelActionButton.Location = new System.Drawing.Point( 119, 155 );
            this.CancelActionButton.Name = "CancelActionButton";
            this.CancelActionButton.Size = new System.Drawing.Size( 75, 23 );
            this.CancelActionButton.TabIndex = 3;
            this.CancelActionButton.Text = "キャンセル";
            this.CancelActionButton.UseVisualStyleBackColor = true;
            // 
            // UnitPriceNumericUpDown
            // 
            this.UnitPriceNumericUpDown.DecimalPlaces = 2;
            this.UnitPriceNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UnitPriceNumericUpDown.Location = new System.Drawing.Point( 18, 20 );
            this.UnitPriceNumericUpDown.Maximum = new decimal( new int[] { 999999, 0, 0, 131072 } );
            this.UnitPriceNumericUpDown.Name = "UnitPriceNumericUpDown";
            this.UnitPriceNumericUpDown.Size = new System.Drawing.Size( 173, 19 );
            this.UnitPriceNumericUpDown.TabIndex = 0;
            // 
            // TimeZoneNameLabel
            // 
            this.TimeZoneNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeZoneNameLabel.Location = new System.Drawing.Point( 18, 20 );
            this.TimeZoneNameLabel.Name = "TimeZoneNameLabel";
            this.TimeZoneNameLabel.Size = new System.Drawing.Size( 183, 18 );
            this.TimeZoneNameLabel.TabIndex = 0;
            this.TimeZoneNameLabel.Text = "時間内";
            this.TimeZoneNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TimeZoneGroupBox
            // 
            this.TimeZoneGroupBox.Controls.Add( this.TimeZoneNameLabel );
            this.TimeZoneGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.TimeZoneGroupBox.Location = new System.Drawing.Point( 12, 12 );
            this.TimeZoneGroupBox.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 8 );
            this.TimeZoneGroupBox.Name = "TimeZoneGroupBox";
            this.TimeZoneGroupBox.Padding = new System.Windows.Forms.Padding( 18, 8, 8, 8 );
            this.TimeZoneGroupBox.Size = new System.Drawing.Size( 209, 46 );
            this.TimeZoneGroupBox.TabIndex = 0;
            this.TimeZoneGroupBox.TabStop = false;
            this.TimeZoneGroupBox.Text = "時間帯";
            // 
            // UnitPriceGroupBox
            // 
            this.UnitPriceGroupBox.Controls.Add( this.UnitPriceNumericUpDown );
            this.UnitPriceGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UnitPriceGroupBox.Location = new System.Drawing.Point( 12, 73 );
            this.UnitPriceGroupBox.Margin = new System.Windows.Forms.Padding( 0, 8, 0, 0 );
            this.UnitPriceGroupBox.Name = "UnitPriceGroupBox";
            this.UnitPriceGroupBox.Padding = new System.Windows.Forms.Padding( 18, 8, 18, 8 );
            this.UnitPriceGroupBox.Size = new System.Drawing.Size( 209, 52 );
            this.UnitPriceGroupBox.TabIndex = 1;
            this.UnitPriceGroupBox.TabStop = false;
            this.UnitPriceGroupBox.Text = "1kWhの電気代単価";
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add( this.TimeZoneGroupBox );
            this.MainPanel.Controls.Add( this.UnitPriceGroupBox );
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainPanel.Location = new System.Drawing.Point( 0, 0 );
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Padding = new System.Windows.Forms.Padding( 12 );
            this.MainPanel.Size = new System.Drawing.Size( 233, 137 );
            this.MainPanel.TabIndex = 4;
            // 
            // ChargingUnitPriceDialog
            // 
            this.AcceptButton = this.OKActionButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.CancelButton = this.CancelActionButton;
            this.ClientSize = new System.Drawing.Size( 233, 196 );
            this.Controls.Add( this.MainPanel );
            this.Controls.Add( this.CancelActionButton );
            this.Controls.Add( this.OKActionButton );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChargingUnitPriceDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "課金単価の設定";
            ( (System.ComponentModel.ISupportInitialize)( this.UnitPriceNumericUpDown ) ).EndInit();
            this.TimeZoneGroupBox.ResumeLayout( false );
            this.UnitPriceGroupBox.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.MasterBindingSource ) ).EndInit();
            this.MainPanel.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion
    }
}
