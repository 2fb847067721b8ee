/*
 * Page view model for list-style report pages. On top of the shared page fields it adds a header,
 * the rows wrapped as ListItemViewModel, and three totals of the "OutCrank" kind. Each total
 * returns the energy figure when the base class's IsEnergy is true and the ratio figure otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Models.Documents.Data;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// ListPageViewModel
    /// </summary>
    public class ListPageViewModel : PageViewModel<IListItemData>
    {
        /// <summary>
        /// items
        /// </summary>
        private IList<ListItemViewModel> items;

        public ListPageViewModel(IListData listData)
            : base(listData)
        {
            // The header is wrapped once, at construction, from the list data's header.
            this.Header = new ListHeaderViewModel(listData.Header);
        }

        /// <summary>
        /// 一覧ヘッダ
        /// </summary>
        public ListHeaderViewModel Header { get; private set; }

        /// <summary>
        /// 一覧明細
        /// </summary>
        public IEnumerable<ListItemViewModel> Items
        {
            get
            {
                // The rows are wrapped on first access and cached. Later reads return the same
                // ListItemViewModel instances without enumerating listData.Items again.
                return this.items ?? (this.items = this.listData.Items.Select(record => new ListItemViewModel(record)).ToList());
            }
        }

        /// <summary>
        /// 学外比
        /// </summary>
        public float OutCrank
        {
            get
            {
                // IsEnergy is true only for the Energy result type. Any other result type returns
                // the ratio figure.
                return this.IsEnergy
                    ? this.listData.Total.OutCrankEnergy
                    : this.listData.Total.OutCrankRatio;
            }
        }

        /// <summary>
        /// 学内時間帯_学外比
        /// </summary>
        public float InTimeOutCrank
        {
            get
            {
                return this.IsEnergy
                    ? this.listData.Total.InTimeOutCrankEnergy
                    : this.listData.Total.InTimeOutCrankRatio;
            }
        }

        /// <summary>
        /// 学外時間帯_学外比
        /// </summary>
        public float OutTimeOutCrank
        {
            get
            {
                return this.IsEnergy
                    ? this.listData.Total.OutTimeOutCrankEnergy
                    : this.listData.Total.OutTimeOutCrankRatio;
            }
        }
    }
}
