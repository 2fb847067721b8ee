/*
 * Represents a page of list data: a header adapter, lazily wrapped rows, and three out-crank
 * figures. Whether those figures come from energy or from ratios depends on IsEnergy.
 */
using Midarel.RCS.Models.Documents.Data;
using System.Collections.Generic;
using System.Linq;

namespace Midarel.RCS.ViewModels
{
    public class ListPageViewModel : PageViewModel<IListItemData>
    {
        private IList<ListItemViewModel> items;

        public ListPageViewModel(IListData listData) : base(listData)
        {
            this.Header = new ListHeaderViewModel(listData.Header);
        }

        public ListHeaderViewModel Header { get; private set; }

        public IEnumerable<ListItemViewModel> Items
        {
            get
            {
                // Rows are wrapped on first access and the list is then cached, so later changes
                // to listData.Items are not reflected.
                return this.items
                    ?? (this.items = (from record in listData.Items
                                      select new ListItemViewModel(record)).ToList());
            }
        }

        public float OutCrank
        {
            get
            {
                // When IsEnergy is true the value is the meter's out-crank energy; otherwise it is
                // the total row's out-crank ratio, read through IItemData. The in-time and
                // out-time variants follow the same rule.
                return (IsEnergy
                    ? this.listData.Meter.OutCrankEnergy
                    : ((IItemData)this.listData.Total).OutCrankRatio);
            }
        }

        public float InTimeOutCrank
        {
            get
            {
                return (IsEnergy
                    ? this.listData.Meter.InTimeOutCrankEnergy
                    : ((IItemData)this.listData.Total).InTimeOutCrankRatio);
            }
        }

        public float OutTimeOutCrank
        {
            get
            {
                return (IsEnergy
                    ? this.listData.Meter.OutTimeOutCrankEnergy
                    : ((IItemData)this.listData.Total).OutTimeOutCrankRatio);
            }
        }
    }
}
