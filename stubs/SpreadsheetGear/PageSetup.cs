// Stand-in for SpreadsheetGear (commercial): IPageSetup over ClosedXML's IXLPageSetup, so the print
// settings are saved in the .xlsx and read by WorkbookPrintDocument.
using System.Linq;
using ClosedXML.Excel;

namespace SpreadsheetGear
{
    internal sealed class PageSetup : IPageSetup
    {
        private readonly IXLPageSetup setup;

        internal PageSetup(IXLPageSetup setup)
        {
            this.setup = setup;
        }

        /// <summary>
        /// Margins go straight to ClosedXML's margins, which are in inches, unlike SpreadsheetGear,
        /// whose margin properties are in points (72 to the inch).
        /// </summary>
        public double LeftMargin
        {
            get { return setup.Margins.Left; }
            set { setup.Margins.Left = value; }
        }

        public double TopMargin
        {
            get { return setup.Margins.Top; }
            set { setup.Margins.Top = value; }
        }

        public double RightMargin
        {
            get { return setup.Margins.Right; }
            set { setup.Margins.Right = value; }
        }

        public double BottomMargin
        {
            get { return setup.Margins.Bottom; }
            set { setup.Margins.Bottom = value; }
        }

        /// <summary>On when a page count is set either way; switching it on starts from 1 x 1 page, off prints at 100 %.</summary>
        public bool FitToPages
        {
            get { return setup.PagesWide > 0 || setup.PagesTall > 0; }
            set
            {
                if (value)
                {
                    if (!FitToPages)
                        setup.FitToPages(1, 1);
                }
                else
                {
                    setup.PagesWide = 0;
                    setup.PagesTall = 0;
                    setup.Scale = 100;
                }
            }
        }

        public int FitToPagesWide
        {
            get { return setup.PagesWide; }
            set { setup.PagesWide = value; }
        }

        public int FitToPagesTall
        {
            get { return setup.PagesTall; }
            set { setup.PagesTall = value; }
        }

        public PaperSize PaperSize
        {
            get { return (PaperSize)(int)setup.PaperSize; }
            set
            {
                if (value != 0)
                    setup.PaperSize = (XLPaperSize)(int)value;
            }
        }

        public PageOrientation Orientation
        {
            get { return setup.PageOrientation == XLPageOrientation.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait; }
            set { setup.PageOrientation = value == PageOrientation.Landscape ? XLPageOrientation.Landscape : XLPageOrientation.Portrait; }
        }

        public bool CenterHorizontally
        {
            get { return setup.CenterHorizontally; }
            set { setup.CenterHorizontally = value; }
        }

        public bool CenterVertically
        {
            get { return setup.CenterVertically; }
            set { setup.CenterVertically = value; }
        }

        public bool BlackAndWhite
        {
            get { return setup.BlackAndWhite; }
            set { setup.BlackAndWhite = value; }
        }

        public string PrintArea
        {
            get
            {
                var area = setup.PrintAreas.FirstOrDefault();
                return area == null ? string.Empty : area.RangeAddress.ToStringFixed();
            }
            set
            {
                setup.PrintAreas.Clear();
                if (!string.IsNullOrEmpty(value))
                    setup.PrintAreas.Add(value);
            }
        }
    }
}
