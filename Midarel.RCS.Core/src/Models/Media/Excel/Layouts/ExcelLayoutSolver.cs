/*
 * Builds worksheets from a sequence of sheet layouts by driving an IExcelManager. Create makes one
 * sheet per layout. It removes the sheet at index 0 once, right after the first layout's sheet is
 * made, and finally selects index 0. CreateWorksheet selects each new sheet by name, so every
 * later per-cell call acts on that selected sheet. SetCellData applies each format in a fixed
 * order: sizes and visibility, border, fill, text style, merge, value, picture, page break, then
 * autofit and adjustment. Colors arrive as HTML color strings and are converted with
 * ColorTranslator.FromHtml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Midarel.RCS.Models.Media.Excel.Layouts
{
	/// <summary>
	/// Excel格式设置导出器。
	/// </summary>
	public class ExcelLayoutSolver
	{
		/// <summary>
		/// Both fields are set only in the constructor. Create enumerates the layout sequence each
		/// time it runs.
		/// </summary>
		private IExcelManager manager;
		private IEnumerable<SheetLayoutEntity> collection;

		/// <summary>
		/// .ctor
		/// </summary>
		public ExcelLayoutSolver(IExcelManager manager, IEnumerable<SheetLayoutEntity> collection)
		{
			this.manager = manager;
			this.collection = collection;
		}

		/// <summary>
		/// 根据布局创建。
		/// </summary>
		public void Create()
		{
			// The flag makes the index-0 removal happen exactly once. With an empty sequence
			// nothing is removed, and only sheet 0 is selected.
			bool root = true;
			foreach (SheetLayoutEntity layout in collection)
			{
				CreateWorksheet(layout);
				if (root)
				{
					manager.Sheet = 0;
					manager.Remove();
					root = false;
				}
			}

			// back to the first sheet.
			manager.Sheet = 0;
		}

		/// <summary>
		/// 创建一个工作表。
		/// </summary>
		private void CreateWorksheet(SheetLayoutEntity sheet)
		{
			// 添加工作表，并设置为选中工作表。
			manager.Add(sheet.Name);
			// Selecting by name must come before the visibility and cell calls, because those act
			// on the currently selected sheet.
			manager.Sheet = sheet.Name;
			manager.SetSheetVisible(sheet.Visible);
			foreach (CellFormatEntity entity in sheet.Items)
			{
				SetCellData(entity);
			}
			// Print settings are written only when the layout enables them. Otherwise the sheet
			// keeps whatever page setup it already has.
			if (sheet.PrintOptions.Enabled)
			{
				SetPrintOptions(sheet.PrintOptions);
			}
		}

		/// <summary>
		/// 设置一个单元格的所有信息。
		/// </summary>
		private void SetCellData(CellFormatEntity cell)
		{
			// An entry without a range is skipped entirely, including its sizes, value, picture
			// and page break.
			if (String.IsNullOrEmpty(cell.Range))
				return;
			// 尺寸
			if (cell.Appearance.Size.Width > 0)
			{
				// A width of zero or less leaves the column width unchanged. For example, Width 12
				// over columns 2 to 4 sets all three columns to 12.
				SetColumnWidth(cell.FirstColumn, cell.LastColumn, cell.Appearance.Size.Width);
			}
			if (cell.Appearance.Size.Height > 0)
			{
				SetRowHeight(cell.FirstRow, cell.LastRow, cell.Appearance.Size.Height);
			}
			// Only hiding is applied. A true flag makes no call, so a column that is already
			// hidden stays hidden.
			if (cell.Visible == false)
			{
				SetColumnVisible(cell.FirstColumn, cell.LastColumn, cell.Visible);
			}
			if (cell.RowVisible == false)
			{
				SetRowVisible(cell.FirstRow, cell.LastRow, cell.RowVisible);
			}

			// 显示外观
			if (cell.Appearance.BorderIndex > 0)
			{
				// A BorderIndex of 0 means no border call at all.
				SetBoderStyle(cell.Range, cell.Appearance);
			}
			if (!String.IsNullOrEmpty(cell.Appearance.BackColor))
			{
				SetBackColor(cell.Range, cell.Appearance.FillPettern, cell.Appearance.BackColor);
			}
			// This call is not conditional, because SetTextStyle always sets alignment, wrap and
			// shrink, even when no font is given.
			SetTextStyle(cell.Range, cell.Text);

			// 合并
			if (cell.Appearance.Merge)
				MergeRange(cell.Range);

			// 设置值
			SetValue(cell);
			// 设置图片
			SetPicture(cell);

			// 分页线
			SetPageBreak(cell);

			// 后期处理
			if (cell.Appearance.ColumnAutofit)
				AutofitColumn(cell.FirstColumn, cell.LastColumn);
			// Like the column autofit above, this runs after the value and picture are written, so
			// the content is in place before sizing.
			if (cell.Appearance.RowAutofit)
				AutofitRow(cell.FirstRow, cell.LastRow);
			if (cell.Appearance.CellAdjustment)
				AdjustCell(cell.Range);
		}

		/// <summary>
		/// 设置列的宽度。
		/// </summary>
		private void SetColumnWidth(int firstIndex, int lastIndex, float width)
		{
			manager.SetColumnWidth(firstIndex, lastIndex, width);
		}

		/// <summary>
		/// 设置行的高度。
		/// </summary>
		private void SetRowHeight(int firstIndex, int lastIndex, float height)
		{
			manager.SetRowHeight(firstIndex, lastIndex, height);
		}

		/// <summary>
		/// 设置列是否可见。
		/// </summary>
		private void SetColumnVisible(int firstIndex, int lastIndex, bool visible)
		{
			manager.SetColumnVisible(firstIndex, lastIndex, visible);
		}

		/// <summary>
		/// 设置行是否可见。
		/// </summary>
		private void SetRowVisible(int firstIndex, int lastIndex, bool visible)
		{
			manager.SetRowVisible(firstIndex, lastIndex, visible);
		}

		/// <summary>
		/// 设置框线。
		/// </summary>
		public void SetBoderStyle(string range, CellAppearanceEntity appearance)
		{
			// The integer index and style are cast straight to the border enums. The color string
			// is parsed by ColorTranslator.FromHtml, which accepts forms such as #RRGGBB or color
			// names.
			manager.SetBoderStyle(range,
				(BorderLineIndex)appearance.BorderIndex,
				(BorderLineStyle)appearance.BorderStyle,
				ColorTranslator.FromHtml(appearance.BorderColor));
		}

		/// <summary>
		/// 填充颜色。
		/// </summary>
		private void SetBackColor(string range, int pattern, string color)
		{
			manager.SetBackColor(range, pattern, ColorTranslator.FromHtml(color));
		}

		/// <summary>
		/// 设置文本格式。
		/// </summary>
		private void SetTextStyle(string range, CellTextEntity style)
		{
			// 设置字体。
			if (!String.IsNullOrWhiteSpace(style.Family))
			{
				// Font family, bold, size and color are set together, and only when a non-blank
				// family is given.
				manager.SetFontStyle(range, style.Family, style.Bold, style.Size, ColorTranslator.FromHtml(style.Color));
			}

			// 单元格对齐
			manager.SetAlignment(range, style.HorizontalAlignment, style.VerticalAlignment);
			// 单元格格式化
			if (!String.IsNullOrEmpty(style.FormatString))
				manager.SetFormatString(range, style.FormatString);

			// 设置自动换行。
			manager.SetWrapText(range, style.WrapText);
			// 设置缩小字体填充。
			manager.SetShrinkToFit(range, style.ShrinkToFit);
		}

		/// <summary>
		/// 设置值。
		/// </summary>
		private void SetValue(CellFormatEntity cell)
		{
			// The emptiness check uses Text.Value, while the object written is cell.Value.
			if (String.IsNullOrEmpty(cell.Text.Value))
				return;
			object value = cell.Value;
			// The range is filled row by row. For example, rows 2 to 3 and columns 1 to 2 write
			// the same value into four cells.
			for (int rowIndex = cell.FirstRow; rowIndex <= cell.LastRow; rowIndex++)
			{
				for (int columnIndex = cell.FirstColumn; columnIndex <= cell.LastColumn; columnIndex++)
				{
				    // 判断是否是隐藏列
					if (cell.Text.HorizontalAlignment == 6)
					{
						// 如果是可见的，才会设置为列。
						if (manager.GetColumnVisible(columnIndex))
						{
							// For alignment value 6, only the first visible column reached gets
							// the value. With columns 1 to 3, row 2 and column 1 hidden, only
							// column 2 of row 2 is written. If no column in the range is visible,
							// nothing is written.
							manager.SetValue(columnIndex, rowIndex, value);
							// 隐藏列不能多个共用，所以直接跳出
							return;
						}
					}
					else
					{
						// Every other alignment writes the value into every cell of the range.
						manager.SetValue(columnIndex, rowIndex, value);
					}
				}
			}
		}

		/// <summary>
		/// 设置图片。
		/// </summary>
		private void SetPicture(CellFormatEntity cell)
		{
			// In-memory data takes precedence over the file path. Neither source means no picture.
			// The picture is anchored at the range's first column and row.
			if (cell.Image.Data == null && cell.Image.FileExists() == false)
				return;
			if (cell.Image.Data != null)
			{
				manager.SetPicture(cell.FirstColumn, cell.FirstRow, cell.Image.Data, cell.Image.Zoom);
			}
			else
			{
				manager.SetPicture(cell.FirstColumn, cell.FirstRow, cell.Image.FilePath, cell.Image.Zoom);
			}
		}

		/// <summary>
		/// 设置分页线。
		/// </summary>
		private void SetPageBreak(CellFormatEntity cell)
		{
			// No break is set when PageBreak is 0, or when both the first column and first row are
			// 0. A nonzero value in either index still proceeds.
			if (cell.PageBreak == 0 ||
				(cell.FirstColumn == 0 && cell.FirstRow == 0))
                return;
			manager.SetPageBreak(cell.FirstColumn, cell.FirstRow, cell.PageBreak);
		}

		/// <summary>
		/// 设置打印选项。
		/// </summary>
		private void SetPrintOptions(SheetPrintOptionsEntity optionSetting)
		{
			// The print options object is fetched once. Settings are applied in this order:
			// margins, fit-to-pages, paper size, orientation, centering.
			IExcelPrintOptions printOption = manager.PrintOptions;
			printOption.SetPrintMargins(
				 optionSetting.LeftMargin,
				 optionSetting.TopMargin,
				 optionSetting.RightMargin,
				 optionSetting.BottomMargin);
			printOption.SetMaxPages(
				 optionSetting.MaxPagesHorizontally,
				 optionSetting.MaxPagesVertically);
			printOption.SetPaperSizes(optionSetting.PaperSize);
			printOption.SetOrientation(optionSetting.Orientation);
			printOption.SetCentering(
				 optionSetting.CenterHorizontally,
				 optionSetting.CenterVertically);
		}

		/// <summary>
		/// 合并单元格。
		/// </summary>
		private void MergeRange(string range)
		{
			manager.MergeRange(range);
		}

		/// <summary>
		/// 根据内容自动设置列宽。
		/// </summary>
		private void AutofitColumn(int firstIndex, int lastIndex)
		{
			manager.AutofitColumn(firstIndex, lastIndex);
		}

		/// <summary>
		/// 根据内容自动设置行高。
		/// </summary>
		private void AutofitRow(int firstIndex, int lastIndex)
		{
			manager.AutofitRow(firstIndex, lastIndex);
		}

		/// <summary>
		/// 优化单元格内容。
		/// </summary>
		private void AdjustCell(string range)
		{
			manager.AdjustCell(range);
		}
	}
}
