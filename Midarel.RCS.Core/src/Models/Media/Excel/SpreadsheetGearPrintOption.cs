/*
 * Maps the generic print option calls onto a SpreadsheetGear IPageSetup, writing each value
 * straight into the page setup passed to the constructor. Integer codes for paper size and
 * orientation are cast to SpreadsheetGear enums without range checks.
 */
using SpreadsheetGear;

namespace Midarel.RCS.Models.Media.Excel
{
	/// <summary>
	/// Report Excel打印选项。
	/// </summary>
	public class SpreadsheetGearPrintOption : IExcelPrintOptions
	{
		/// <summary>
		/// The page setup object belongs to the caller's sheet, so every setter changes that
		/// sheet's page setup directly.
		/// </summary>
		private IPageSetup _pageSetup;

		/// <summary>
		/// .ctor
		/// </summary>
		public SpreadsheetGearPrintOption(IPageSetup pageSetup)
		{
			_pageSetup = pageSetup;
		}

		/// <summary>
		/// 设置打印边距。
		/// </summary>
		public void SetPrintMargins(double left, double top, double right, double bottom)
		{
			_pageSetup.LeftMargin = left;
			_pageSetup.TopMargin = top;
			_pageSetup.RightMargin = right;
			_pageSetup.BottomMargin = bottom;
		}

		/// <summary>
		/// 设置一页显示为多少页。
		/// </summary>
		public void SetMaxPages(int horizontally, int vertically)
		{
			// Either count being nonzero turns on fit-to-pages and stores both counts as given.
			// Zero for both turns fit-to-pages off and leaves the stored counts untouched.
			if (horizontally != 0 || vertically != 0)
			{
				_pageSetup.FitToPages = true;
				_pageSetup.FitToPagesWide = horizontally;
				_pageSetup.FitToPagesTall = vertically;
			}
			else
			{
				_pageSetup.FitToPages = false;
			}
		}

		/// <summary>
		/// 设置纸张大小。
		/// </summary>
		public void SetPaperSizes(int paperSize)
		{
			// The integer is passed through as a PaperSize enum value, and no check is made that
			// it names a defined size.
			_pageSetup.PaperSize = (PaperSize)paperSize;
		}

		/// <summary>
		/// 设置方向。
		/// </summary>
		public void SetOrientation(int pageOrientation)
		{
			_pageSetup.Orientation = (SpreadsheetGear.PageOrientation)pageOrientation;
		}

		/// <summary>
		/// 设置水平和垂直居中。
		/// </summary>
		public void SetCentering(bool centerHorizontally, bool centerVertically)
		{
			_pageSetup.CenterHorizontally = centerHorizontally;
			_pageSetup.CenterVertically = centerVertically;
		}
	}
}
