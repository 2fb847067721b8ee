/*
 * Read-only wrapper that exposes the two group names of a summary header to the view.
 */
using Midarel.RCS.Models.Documents.Data;

namespace Midarel.RCS.ViewModels
{
    public class SummaryHeaderViewModel : ViewModelBase
    {
        private readonly ISummaryHeader summaryHeader;

        public SummaryHeaderViewModel(ISummaryHeader summaryHeader)
        {
            this.summaryHeader = summaryHeader;
        }

        public string GroupName1
        {
            get { return this.summaryHeader.GroupName1; }
        }

        public string GroupName2
        {
            get { return this.summaryHeader.GroupName2; }
        }
    }
}
