/*
 * Configures the report window's grids and implements its view interface. It sets the summary
 * group-key captions, appends units to time and currency headers, and applies formats and null
 * text to the charge, tax, energy and ratio columns. It also binds the view model and shows the
 * print and preview dialogs. The unit and format helpers read viewModel.Appearance, so they rely
 * on ShowViewModel having set viewModel first. Column keys are built by joining the prefixes "",
 * "InTime" and "OutTime" to base names, so every band passed in is expected to hold each such key.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Midarel.RCS.Controls;
using Midarel.RCS.Extensions;
using Midarel.RCS.Properties;
using Midarel.RCS.Services;
using Midarel.RCS.Utilities;
using Midarel.RCS.Views;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS {
  public partial class ReportChildWindow : BaseWindow, IReportChildView {

    /// <summary>
    /// Only band 0, the top-level band, is changed; its two group-key captions come from the page
    /// header's group names.
    /// </summary>
    void SetSummaryHeader( UltraGrid grid, SummaryPageViewModel page ) {
      var bandColumns = grid.DisplayLayout.Bands[ 0 ].Columns;
      bandColumns[ "GroupKey1" ].Header.Caption = page.Header.GroupName1;
      bandColumns[ "GroupKey2" ].Header.Caption = page.Header.GroupName2;
    }

    void SetOperationTimeUnit() {
      SetOperationTimeUnit( ListGrid.DisplayLayout.Bands[ 0 ].Columns );
      SetOperationTimeUnit( Summary1Grid.DisplayLayout.Bands[ 0 ].Columns );
      SetOperationTimeUnit( Summary2Grid.DisplayLayout.Bands[ 0 ].Columns );
    }

    /// <summary>
    /// The three operation time columns all take the same unit from the appearance settings.
    /// </summary>
    void SetOperationTimeUnit( Infragistics.Win.UltraWinGrid.ColumnsCollection columns ) {
      SetColumnHeaderUnit( columns[ "OperationTime" ], viewModel.Appearance.OperationTimeUnit );
      SetColumnHeaderUnit( columns[ "InTimeOperationTime" ], viewModel.Appearance.OperationTimeUnit );
      SetColumnHeaderUnit( columns[ "OutTimeOperationTime" ], viewModel.Appearance.OperationTimeUnit );
    }

    void SetCurrencyUnit() {
      SetCurrencyUnit( ListGrid.DisplayLayout.Bands[ 0 ].Columns );
      SetCurrencyUnit( Summary1Grid.DisplayLayout.Bands[ 0 ].Columns );
      SetCurrencyUnit( Summary2Grid.DisplayLayout.Bands[ 0 ].Columns );
    }

    void SetCurrencyUnit( Infragistics.Win.UltraWinGrid.ColumnsCollection columns ) {
      SetColumnHeaderUnit( columns[ "ChargeAmount" ], viewModel.Appearance.Currency );
      SetColumnHeaderUnit( columns[ "IncludingTax" ], viewModel.Appearance.Currency );
      SetColumnHeaderUnit( columns[ "InTimeChargeAmount" ], viewModel.Appearance.Currency );
      SetColumnHeaderUnit( columns[ "InTimeIncludingTax" ], viewModel.Appearance.Currency );
      SetColumnHeaderUnit( columns[ "OutTimeChargeAmount" ], viewModel.Appearance.Currency );
      SetColumnHeaderUnit( columns[ "OutTimeIncludingTax" ], viewModel.Appearance.Currency );
    }

    static void SetColumnHeaderUnit( UltraGridColumn column, string unit ) {
      // The pattern passed in places the existing caption first and the unit in square brackets
      // after it.
      column.Header.Caption = FormatUtility.GetTextWithUnit( column.Header.Caption, unit, "{0}[{1}]" );
    }

    void SetCurrencyFormat( ColumnsCollection columns, SummarySettingsCollection summaries ) {
      // Two base names under three prefixes give six keys, from ChargeAmount to
      // OutTimeIncludingTax. Each column gets the currency format, and the summary with the same
      // key gets the total format, so the summaries must use the column keys.
      new [] { "", "InTime", "OutTime" }
        .SelectMany( prefix => new [] { "ChargeAmount", "IncludingTax" },
                      ( prefix, key ) => prefix + key )
        .Iterate( key => {
          columns[ key ].Format = viewModel.Appearance.CurrencyFormat;
          summaries[ key ].DisplayFormat = viewModel.Appearance.TotalFormat;
        } );
    }

    private void SetTotalFormat( SummarySettings summary ) {
      // The display format comes from message M502 rather than from the appearance settings.
      summary.DisplayFormat = this.MessageManager.GetMessage( MessageID.M502 );
    }
    void SetNullText( ColumnsCollection columns ) {
      // Three prefixes times four base names give twelve columns, each showing the M501 message
      // text when its value is null.
      new [] { "", "InTime", "OutTime" }
        .SelectMany( prefix => new [] { "ElectricEnergy", "Ratio", "ChargeAmount", "IncludingTax" }, ( prefix, key ) => prefix + key )
        .Iterate( columnKey => columns[ columnKey ].NullText = this.MessageManager.GetMessage( MessageID.M501 ) );
    }

    #region IReportChildView メンバ
    void IReportChildView.ShowViewModel( Midarel.RCS.ViewModels.ReportChildViewModel dataSource ) {
      MasterBindingSource.DataSource = dataSource;
      // The view model is stored before the footer is initialized, so InitializeListFooter can
      // read it.
      viewModel = dataSource;

      InitializeListFooter();
    }

    bool IReportChildView.ConfirmPrint( PrintDocument document ) {
      using( var confirmPrintDialog = new PrintDialog() ) {
        confirmPrintDialog.Document = document;
        confirmPrintDialog.UseEXDialog = true;
        // The result is true only when the user confirms with OK. The dialog is disposed when the
        // using block ends.
        return confirmPrintDialog.ShowDialog( this ) == DialogResult.OK;
      }
    }

    /// <summary>
    /// プレビューを表示し、印刷する場合はtrueを返す。
    /// </summary>
    bool IReportChildView.ShowPreview( PrintDocument document ) {
      using( var printPreview = new EnhancedPrintPreviewDialog() ) {
        printPreview.Document = document;
        printPreview.UseAntiAlias = true;
        printPreview.Icon = this.Icon;
        // The preview counts as a print request only when it closes with OK, as the summary above
        // says.
        return printPreview.ShowDialog( this ) == DialogResult.OK;
      }
    }
    #endregion

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing) {
      // Child components are released only on explicit disposal, not when disposing is false.
      if( disposing && (components != null) ) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
