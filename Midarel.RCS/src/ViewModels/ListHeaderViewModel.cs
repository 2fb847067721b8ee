/*
 * Read-only adapter for the floor, tenant and area names of a list header. Each getter reads from
 * the header on every access, and no change notifications are raised.
 */
using Midarel.RCS.Models.Documents.Data;

namespace Midarel.RCS.ViewModels
{
    public class ListHeaderViewModel: ViewModelBase
    {
        private readonly IListHeader listHeader;

        public ListHeaderViewModel(IListHeader listHeader)
        {
            this.listHeader = listHeader;
        }

        public string FloorName
        {
            get { return this.listHeader.FloorName; }
        }

        public string TenantName
        {
            get { return this.listHeader.TenantName; }
        }

        public string AreaName
        {
            get { return this.listHeader.AreaName; }
        }

    }
}
