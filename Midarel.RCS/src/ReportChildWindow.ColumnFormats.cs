/*
 * Labels the money columns of the list grid and both summary grids with the currency unit, sets
 * their number formats and the text shown for empty cells, and implements the report view the
 * presenter drives. The presenter hands over the view model through ShowViewModel, which binds it,
 * keeps it in the viewModel field that the formatting methods read, and builds the list footer.
 * The print and preview calls each show a modal dialog owned by this window and return true only
 * when it closes with OK.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Midarel.RCS.Controls;
using Midarel.RCS.Extensions;
using Midarel.RCS.Utilities;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS
{
    /// <summary>
    /// 报表子画面
    /// </summary>
    public partial class ReportChildWindow : BaseWindow, Views.IReportChildView
    {
        #region 方法

        /// <summary>
        /// 设置单位
        /// </summary>
        private void SetCurrencyUnit()
        {
            // All three grids get the same six captions from their first band, so each grid must
            // define every one of those column keys.
            SetCurrencyUnit(this.ListGrid.DisplayLayout.Bands[0].Columns);
            SetCurrencyUnit(this.Summary1Grid.DisplayLayout.Bands[0].Columns);
            SetCurrencyUnit(this.Summary2Grid.DisplayLayout.Bands[0].Columns);
        }

        /// <summary>
        /// 设置单位
        /// </summary>
        /// <param name="columns">列合集</param>
        private void SetCurrencyUnit(ColumnsCollection columns)
        {
            // The caption already on the header is the base text and the appearance currency is
            // the unit, both passed with the "{0}[{1}]" pattern.
            columns["ChargeAmount"].Header.Caption = FormatUtility.GetTextWithUnit(columns["ChargeAmount"].Header.Caption, this.viewModel.Appearance.Currency, "{0}[{1}]");
            columns["IncludingTax"].Header.Caption = FormatUtility.GetTextWithUnit(columns["IncludingTax"].Header.Caption, this.viewModel.Appearance.Currency, "{0}[{1}]");
            columns["InTimeChargeAmount"].Header.Caption = FormatUtility.GetTextWithUnit(columns["InTimeChargeAmount"].Header.Caption, this.viewModel.Appearance.Currency, "{0}[{1}]");
            columns["InTimeIncludingTax"].Header.Caption = FormatUtility.GetTextWithUnit(columns["InTimeIncludingTax"].Header.Caption, this.viewModel.Appearance.Currency, "{0}[{1}]");
            columns["OutTimeChargeAmount"].Header.Caption = FormatUtility.GetTextWithUnit(columns["OutTimeChargeAmount"].Header.Caption, this.viewModel.Appearance.Currency, "{0}[{1}]");
            columns["OutTimeIncludingTax"].Header.Caption = FormatUtility.GetTextWithUnit(columns["OutTimeIncludingTax"].Header.Caption, this.viewModel.Appearance.Currency, "{0}[{1}]");
        }

        /// <summary>
        /// 设置金额显示格式
        /// </summary>
        /// <param name="columns">列合集</param>
        /// <param name="summaries">汇总合集</param>
        private void SetCurrencyFormat(ColumnsCollection columns, SummarySettingsCollection summaries)
        {
            // 设置金额列显示格式
            new string[] { string.Empty, "InTime", "OutTime" }.SelectMany(prefix => new string[] { "ChargeAmount", "IncludingTax" }, (prefix, key) => prefix + key).Iterate(key =>
            {
                // The three prefixes crossed with the two names give six keys, ChargeAmount
                // through OutTimeIncludingTax, and each key must name both a column and a summary.
                columns[key].Format = this.viewModel.Appearance.CurrencyFormat;
                // Totals use TotalFormat, while the cells above use CurrencyFormat.
                summaries[key].DisplayFormat = this.viewModel.Appearance.TotalFormat;
            });
        }

        /// <summary>
        /// 设置汇总显示格式
        /// </summary>
        /// <param name="summary">汇总</param>
        private void SetTotalFormat(SummarySettings summary)
        {
            // This total's format comes from message M502, not from the appearance settings that
            // the money summaries use.
            summary.DisplayFormat = this.MessageManager.GetMessage(MessageID.M502);
        }

        /// <summary>
        /// 设置栏位空值时的显示
        /// </summary>
        /// <param name="columns">列合集</param>
        private void SetNullText(ColumnsCollection columns)
        {
            // 设置电量、比率、金额、含税金额为空值时的显示
            new string[] { string.Empty, "InTime", "OutTime" }.SelectMany(prefix => new string[] { "ElectricEnergy", "Ratio", "ChargeAmount", "IncludingTax" }, (prefix, key) => prefix + key).Iterate(columnKey => columns[columnKey].NullText = this.MessageManager.GetMessage(MessageID.M501));

        }
        #endregion 方法

        #region IView members

        void Views.IReportChildView.ShowViewModel(ReportChildViewModel dataSource)
        {
            // The binding source gets the model first, then the field, and only then is the footer
            // built, so that step works with the new model.
            this.MasterBindingSource.DataSource = dataSource;
            this.viewModel = dataSource;
            this.InitializeListFooter();
        }

        bool Views.IReportChildView.ConfirmPrint(PrintDocument document)
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                // With the document attached, the dialog starts from the document's printer
                // settings and writes the user's choice back into them.
                dialog.Document = document;
                // Asks for the newer style of the system print dialog.
                dialog.UseEXDialog = true;
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        bool Views.IReportChildView.ShowPreview(System.Drawing.Printing.PrintDocument document)
        {
            using (EnhancedPrintPreviewDialog preview = new EnhancedPrintPreviewDialog())
            {
                preview.Document = document;
                preview.UseAntiAlias = true;
                preview.Icon = this.Icon;
                // Any closing result other than OK gives false.
                return preview.ShowDialog(this) == DialogResult.OK;
            }
        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否清除资源</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds the components the designer created, and disposing it releases
            // them before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
