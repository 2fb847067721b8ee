/*
 * Implements the report Excel manager on top of a SpreadsheetGear workbook. The class keeps one
 * workbook and one selected worksheet, and nearly every cell, range and format call acts on the
 * selected sheet, so callers set Sheet before they write. Load replaces both the workbook and the
 * selection, Add appends sheets without selecting them, and Remove falls back to the first sheet.
 * Cells are addressed either by A1-style range strings or by 0-based column and row indexes; the
 * interface puts the column first, while SpreadsheetGear's Cells indexer puts the row first, so
 * every index call swaps them. Project enums for borders, fills and alignment are mapped or cast
 * to SpreadsheetGear's own types.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using SpreadsheetGear;

namespace Midarel.RCS.Models.Media.Excel
{
	/// <summary>
	/// Report Excel管理器（SpreadsheetGear）。
	/// </summary>
	public class SpreadsheetGearManager : IExcelManager
	{
		/// <summary>
		/// The workbook starts with one empty sheet, which is the selected sheet; indexes in the
		/// interface are 0-based, as in SpreadsheetGear.
		/// </summary>
		private IWorkbook _workbook;
		/// <summary>
		/// The selected sheet. Every single-sheet operation below reads this field, so it must
		/// always point into the current _workbook.
		/// </summary>
		private IWorksheet _worksheet;

		/// <summary>
		/// .ctor
		/// </summary>
		public SpreadsheetGearManager()
		{
			// A new workbook has one sheet, and it becomes the selection, so writes work before
			// any Load or Sheet assignment.
			_workbook = Factory.GetWorkbook();
			_worksheet = _workbook.Worksheets[0];
		}

		public int MaxSheets
		{
			// A fixed value that is not checked anywhere in this class.
			get { return 255; }
		}

		public int MaxColumns
		{
			get { return 16384; }
		}

		public int MaxRows
		{
			get { return 1048576; }
		}

		/// <summary>
		/// 选中的工作表。Set by 0-based index or by name; get returns the IWorksheet.
		/// </summary>
		public object Sheet
		{
			get { return _worksheet; }
			set
			{
				// An int selects by 0-based position, an IWorksheet is taken as it is, and
				// anything else is converted to a string and looked up as a sheet name.
				if (value is int)
				{
					_worksheet = _workbook.Worksheets[(int)value];
				}
				else if (value is IWorksheet)
				{
					_worksheet = (IWorksheet)value;
				}
				else
				{
					_worksheet = _workbook.Worksheets[Convert.ToString(value)];
				}
			}
		}

		public IExcelPrintOptions PrintOptions
		{
			get { return new SpreadsheetGearPrintOption(_worksheet.PageSetup); }
		}

		public void Load(string filePath)
		{
			// The previous workbook and its selection are dropped, and the first sheet of the
			// loaded file is selected.
			_workbook = Factory.GetWorkbook(filePath);
			_worksheet = _workbook.Worksheets[0];
		}

		public void Save(string filePath)
		{
			// Always written as an Open XML workbook, whatever extension the path has.
			_workbook.SaveAs(filePath, FileFormat.OpenXMLWorkbook);
		}

		/// <summary>
		/// 添加工作表（最后）。The selected sheet does not change.
		/// </summary>
		public void Add(string sheetName)
		{
			// The new sheet is only named, not selected; Sheet must be set before writing to it.
			IWorksheet worksheet = _workbook.Worksheets.Add();
			worksheet.Name = sheetName;
		}

		public void Copy(string source, string destination, int startColumn, int startRow, int finalColumn, int finalRow)
		{
			// The same rectangle is used on both sheets: the block is copied to the same top-left
			// cell position on the destination sheet.
			IRange from = _workbook.Worksheets[source].Cells[startRow, startColumn, finalRow, finalColumn];
			from.Copy(_workbook.Worksheets[destination].Cells[startRow, startColumn]);
		}

		/// <summary>
		/// 删除选中的工作表，之后选中第一个工作表。
		/// </summary>
		public void Remove()
		{
			_worksheet.Delete();
			// Deleting the selected sheet would leave the field pointing at a removed sheet, so
			// the first remaining sheet is selected.
			_worksheet = _workbook.Worksheets[0];
		}

		public bool Exists(string sheetName)
		{
			// True when the name lookup yields a sheet object.
			return _workbook.Worksheets[sheetName] != null;
		}

		public object GetValue(int columnIndex, int rowIndex)
		{
			// The column index comes first in the interface, but the row index comes first in the
			// Cells indexer.
			return _worksheet.Cells[rowIndex, columnIndex].Value;
		}

		public void SetValue(int columnIndex, int rowIndex, object value)
		{
			_worksheet.Cells[rowIndex, columnIndex].Value = value;
		}

		public void SetPicture(int columnIndex, int rowIndex, string filePath, float zoom)
		{
			// The image loaded from the file is disposed as soon as it has been embedded, because
			// the other overload copies it into PNG bytes.
			using (Image image = Image.FromFile(filePath))
			{
				SetPicture(columnIndex, rowIndex, image, zoom);
			}
		}

		/// <summary>
		/// 在单元格的左上角插入图片，大小为图片的像素（96dpi）乘以缩放比例。
		/// </summary>
		public void SetPicture(int columnIndex, int rowIndex, Image bitmap, float zoom)
		{
			// The picture is anchored at this cell's top-left corner, in points.
			IRange cell = _worksheet.Cells[rowIndex, columnIndex];
			using (MemoryStream stream = new MemoryStream())
			{
				bitmap.Save(stream, ImageFormat.Png);
				// Pixels are taken as 96 per inch and converted to points at 72 per inch, then
				// scaled; for example, 200 px at zoom 1.5 gives 200 × 72 / 96 × 1.5 = 225 points.
				_worksheet.Shapes.AddPicture(stream.ToArray(), cell.Left, cell.Top, bitmap.Width * 72.0 / 96.0 * zoom, bitmap.Height * 72.0 / 96.0 * zoom);
			}
		}

		public void SetSheetVisible(bool visible)
		{
			_worksheet.Visible = visible ? SheetVisibility.Visible : SheetVisibility.Hidden;
		}

		public void SetColumnWidth(int firstIndex, int lastIndex, float width)
		{
			// Row 0 only picks the columns; the width applies to the whole columns. For example,
			// firstIndex 2 and lastIndex 4 set columns C to E.
			_worksheet.Cells[0, firstIndex, 0, lastIndex].Columns.ColumnWidth = width;
		}

		public void SetRowHeight(int firstIndex, int lastIndex, float height)
		{
			// Column 0 only picks the rows; the height applies to the whole rows.
			_worksheet.Cells[firstIndex, 0, lastIndex, 0].Rows.RowHeight = height;
		}

		public bool GetColumnVisible(int columnIndex)
		{
			// The visibility of the entire column is read through its cell in row 0.
			return !_worksheet.Cells[0, columnIndex].EntireColumn.Hidden;
		}

		public void SetColumnVisible(int firstIndex, int lastIndex, bool visible)
		{
			_worksheet.Cells[0, firstIndex, 0, lastIndex].EntireColumn.Hidden = !visible;
		}

		public void SetRowVisible(int firstIndex, int lastIndex, bool visible)
		{
			_worksheet.Cells[firstIndex, 0, lastIndex, 0].EntireRow.Hidden = !visible;
		}

		/// <summary>
		/// 设置框线。OuterFrame sets the four edges; BorderLineStyle.Default keeps the line and
		/// only sets the colour.
		/// </summary>
		public void SetBoderStyle(string range, BorderLineIndex index, BorderLineStyle style, Color color)
		{
			IRange cells = _worksheet.Cells[range];
			// Any index other than OuterFrame is cast straight to BordersIndex, so the project's
			// values must match SpreadsheetGear's numbering.
			BordersIndex[] indexes = (index == BorderLineIndex.OuterFrame)
				? new[] { BordersIndex.EdgeLeft, BordersIndex.EdgeTop, BordersIndex.EdgeRight, BordersIndex.EdgeBottom }
				: new[] { (BordersIndex)index };
			foreach (BordersIndex borderIndex in indexes)
			{
				IBorder border = cells.Borders[borderIndex];
				// With Default, only the colour changes. None clears the line and skips the
				// weight. Every other style is split into a pattern and a weight; for example,
				// MediumDashed gives Dash with Medium weight.
				if (style != BorderLineStyle.Default)
				{
					border.LineStyle = ToLineStyle(style);
					if (style != BorderLineStyle.None)
					{
						border.Weight = ToWeight(style);
					}
				}
				border.Color = color;
			}
		}

		/// <summary>
		/// 填充颜色。FillPatternStyle and SpreadsheetGear's Pattern list the patterns in the same
		/// order; FillPatternStyle.Default keeps the pattern (a solid fill on an unfilled cell).
		/// </summary>
		public void SetBackColor(string range, int pattern, Color color)
		{
			IRange cells = _worksheet.Cells[range];
			if (pattern != (int)FillPatternStyle.Default)
			{
				// The int is cast straight to Pattern, which relies on the two enums sharing
				// values.
				cells.Interior.Pattern = (Pattern)pattern;
			}
			cells.Interior.Color = color;
		}

		public void SetFontStyle(string range, string family, bool bold, float size, Color color)
		{
			IFont font = _worksheet.Cells[range].Font;
			// Name and bold are always written. A size of zero or less keeps the current size, and
			// Color.Empty keeps the current colour.
			font.Name = family;
			font.Bold = bold;
			if (size > 0)
			{
				font.Size = size;
			}
			if (!color.IsEmpty)
			{
				font.Color = color;
			}
		}

		/// <summary>
		/// 设置对齐方式。The project's alignment enums list the values in SpreadsheetGear's order;
		/// Default (-1) keeps the alignment.
		/// </summary>
		public void SetAlignment(string range, int horizontal, int vertical)
		{
			IRange cells = _worksheet.Cells[range];
			if (horizontal != (int)HorizontalCellAlignment.Default)
			{
				// The ints are cast straight to HAlign and VAlign, so the enum values must line
				// up.
				cells.HorizontalAlignment = (HAlign)horizontal;
			}
			if (vertical != (int)VerticalCellAlignment.Default)
			{
				cells.VerticalAlignment = (VAlign)vertical;
			}
		}

		public void SetFormatString(string range, string formatString)
		{
			_worksheet.Cells[range].NumberFormat = formatString;
		}

		public void SetWrapText(string range, bool wrapText)
		{
			_worksheet.Cells[range].WrapText = wrapText;
		}

		public void SetShrinkToFit(string range, bool shrinkToFit)
		{
			_worksheet.Cells[range].ShrinkToFit = shrinkToFit;
		}

		public void SetHyperlinks(int columnIndex, int rowIndex, object value, string address)
		{
			// The value's text goes in the last argument of Add, or null when the value is null;
			// the subaddress and screen tip are left null.
			_worksheet.Hyperlinks.Add(_worksheet.Cells[rowIndex, columnIndex], address, null, null, (value == null) ? null : value.ToString());
		}

		/// <summary>
		/// 设置分页线。A break before the cell's row and, when the cell is not in the first
		/// column, before its column.
		/// </summary>
		public void SetPageBreak(int columnIndex, int rowIndex, int type)
		{
			// Only PageBreak.None is checked; any other type adds the same breaks.
			if (type == (int)PageBreak.None)
			{
				return;
			}
			IRange cell = _worksheet.Cells[rowIndex, columnIndex];
			// Row 0 gets no horizontal break and column 0 gets no vertical break. For example,
			// column 0 and row 40 add only a break above the 41st row.
			if (rowIndex > 0)
			{
				_worksheet.HPageBreaks.Add(cell);
			}
			if (columnIndex > 0)
			{
				_worksheet.VPageBreaks.Add(cell);
			}
		}

		public void MergeRange(string range)
		{
			_worksheet.Cells[range].Merge();
		}

		public void AutofitColumn(int firstIndex, int lastIndex)
		{
			// The columns are picked through row 0 and then fitted as whole columns.
			_worksheet.Cells[0, firstIndex, 0, lastIndex].EntireColumn.AutoFit();
		}

		public void AutofitRow(int firstIndex, int lastIndex)
		{
			_worksheet.Cells[firstIndex, 0, lastIndex, 0].EntireRow.AutoFit();
		}

		public void AdjustCell(string range)
		{
			_worksheet.Cells[range].AutoFit();
		}

		/// <summary>
		/// 打印工作簿中可见的工作表。
		/// </summary>
		public PrintDocument GetPrintDocument()
		{
			// Hidden sheets are left out; only sheets whose visibility is exactly Visible are
			// printed, in workbook order.
			return new SpreadsheetPrintDocument(_workbook.Worksheets.Where(sheet => sheet.Visible == SheetVisibility.Visible).ToList());
		}

		/// <summary>
		/// Splits a border style into its line pattern. Default, Thin, Medium, Thick and Hair have
		/// no case of their own and fall through to Continuous, so their difference comes from
		/// ToWeight.
		/// </summary>
		private static LineStyle ToLineStyle(BorderLineStyle style)
		{
			switch (style)
			{
				case BorderLineStyle.None:
					return LineStyle.None;
				case BorderLineStyle.Dashed:
				case BorderLineStyle.MediumDashed:
					return LineStyle.Dash;
				case BorderLineStyle.Dotted:
					return LineStyle.Dot;
				case BorderLineStyle.Double:
					return LineStyle.Double;
				case BorderLineStyle.DashDot:
				case BorderLineStyle.MediumDashDot:
					return LineStyle.DashDot;
				case BorderLineStyle.DashDotDot:
				case BorderLineStyle.MediumDashDotDot:
					return LineStyle.DashDotDot;
				case BorderLineStyle.SlantedDashDot:
					return LineStyle.SlantDashDot;
				default:
					return LineStyle.Continuous;
			}
		}

		/// <summary>
		/// Provides the weight half of the style: Hair gives Hairline, the medium and slanted
		/// styles give Medium, Thick gives Thick, and every other style gives Thin.
		/// </summary>
		private static BorderWeight ToWeight(BorderLineStyle style)
		{
			switch (style)
			{
				case BorderLineStyle.Hair:
					return BorderWeight.Hairline;
				case BorderLineStyle.Medium:
				case BorderLineStyle.MediumDashed:
				case BorderLineStyle.MediumDashDot:
				case BorderLineStyle.MediumDashDotDot:
				case BorderLineStyle.SlantedDashDot:
					return BorderWeight.Medium;
				case BorderLineStyle.Thick:
					return BorderWeight.Thick;
				default:
					return BorderWeight.Thin;
			}
		}
	}
}
