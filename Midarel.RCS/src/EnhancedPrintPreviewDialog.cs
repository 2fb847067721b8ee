using System;
using System.Windows.Forms;

namespace Midarel.RCS
{
	/// <summary>
	/// 印刷ボタンでプリンタを選択させてから印刷し、印刷した場合は OK を返す印刷プレビューダイアログです。
	/// 印刷しないで閉じた場合は Cancel を返します。
	/// </summary>
	public class EnhancedPrintPreviewDialog : PrintPreviewDialog
	{
		/// <summary>
		/// 印刷プレビューダイアログの新しいインスタンスを初期化します。
		/// </summary>
		public EnhancedPrintPreviewDialog()
		{
			// The print button of the base tool bar is the first one. Mono's does nothing and the
			// .NET one prints without asking, so it is routed to PrintWithDialog.
			foreach (System.Windows.Forms.Control control in this.Controls) {
				var toolBar = control as ToolBar;
				if (toolBar != null && toolBar.Buttons.Count > 0) {
					toolBar.ButtonClick += (sender, e) => {
						if (toolBar.Buttons.IndexOf(e.Button) == 0) {
							this.PrintWithDialog();
						}
					};
				}
				var toolStrip = control as ToolStrip;
				if (toolStrip != null && toolStrip.Items.Count > 0) {
					var printItem = toolStrip.Items[0];
					printItem.Visible = false;
					toolStrip.Items.Insert(0, new ToolStripButton(printItem.Text, printItem.Image, (sender, e) => this.PrintWithDialog()) {
						DisplayStyle = printItem.DisplayStyle,
						ToolTipText = printItem.ToolTipText,
					});
				}
			}
		}

		/// <summary>
		/// プリンタを選択させて印刷し、ダイアログを OK で閉じます。プリンタの選択が取り消された場合は何もしません。
		/// </summary>
		public void PrintWithDialog()
		{
			if (this.Document == null) {
				return;
			}
			using (var printDialog = new PrintDialog()) {
				printDialog.Document = this.Document;
				printDialog.UseEXDialog = true;
				if (printDialog.ShowDialog(this) != DialogResult.OK) {
					return;
				}
			}
			// Mono's preview leaves a preview print controller on the document (wrapped in a status
			// dialog one): the pages go to the printer through a standard one.
			if (this.Document.PrintController != null && this.Document.PrintController.IsPreview) {
				this.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
			}
			this.Document.Print();
			this.DialogResult = DialogResult.OK;
		}
	}
}
