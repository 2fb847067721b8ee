/*
 * Wraps summary data for one summary page. The header view model is built in the constructor. Item
 * view models and the dictionary of subtotals are built on the first read and cached afterwards.
 */
namespace Midarel.RCS.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using Midarel.RCS.Models.Documents.Data;

    /// <summary>
    /// 集計表ページのデータを保持します。
    /// </summary>
    public class SummaryPageViewModel : PageViewModel<ISummaryItemData>
    {
        #region Fields

        private IList<SummaryItemViewModel> items;

        private IDictionary<string, TotalViewModel> subTotal;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="SummaryPageViewModel"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="listData">表データ</param>
        public SummaryPageViewModel(ISummaryData listData)
            : base(listData)
        {
            this.Header = new SummaryHeaderViewModel(listData.Header);
        }

        #endregion

        #region Properties

        /// <summary>
        /// 見出しデータを取得します。
        /// </summary>
        public SummaryHeaderViewModel Header { get; private set; }

        /// <summary>
        /// 一覧項目を取得します。
        /// </summary>
        public IEnumerable<SummaryItemViewModel> Items
        {
            get
            {
                // Built on the first read; later reads return the same list, so changes to the
                // source items made after that point are not picked up.
                return this.items ?? (this.items = this.listData.Items.Select(record => new SummaryItemViewModel(record)).ToList());
            }
        }

        /// <summary>
        /// グループごとの小計を、グループの値をキーに取得します。
        /// </summary>
        public IDictionary<string, TotalViewModel> SubTotal
        {
            get
            {
                // The base class's listData is cast to ISummaryData to reach Subtotal.
                // ToDictionary throws if two subtotals share a key.
                return this.subTotal ?? (this.subTotal = ((ISummaryData)this.listData).Subtotal.ToDictionary(total => total.Key, total => new TotalViewModel((ITotalData)total.Value)));
            }
        }

        #endregion
    }
}
