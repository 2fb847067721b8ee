// Stand-in for Infragistics.Documents.Reports (PDF report writer): a report section, i.e. the page setup and the
// grids laid out on it.
using System.Collections.Generic;
using Infragistics.Documents.Reports.Report.Grid;

namespace Infragistics.Documents.Reports.Report.Section
{
    public interface ISection
    {
        Paddings PagePaddings { get; }
        PageSize PageSize { get; set; }
        PageOrientation PageOrientation { get; set; }
        IGrid AddGrid();
    }

    internal class SectionImpl : ISection
    {
        public Paddings PagePaddings { get; } = new Paddings(0, 0);
        public PageSize PageSize { get; set; } = PageSizes.A4;
        public PageOrientation PageOrientation { get; set; } = PageOrientation.Portrait;
        internal List<GridImpl> Grids { get; } = new List<GridImpl>();

        public IGrid AddGrid()
        {
            var grid = new GridImpl();
            Grids.Add(grid);
            return grid;
        }
    }
}
