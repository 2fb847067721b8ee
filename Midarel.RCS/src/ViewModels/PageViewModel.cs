/*
 * Base for report page view models, exposing the header fields of an IData<T> as read-only
 * properties that read the data on every access. Only Total is wrapped, once, in a TotalViewModel
 * created in the constructor.
 */
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.ViewModels
{
    public abstract class PageViewModel<T> : ViewModelBase
        where T : IItemData
    {
        protected IData<T> listData;

        protected PageViewModel(IData<T> listData)
        {
            this.listData = listData;
            // Reading listData.Total here makes a null listData fail in the constructor.
            Total = new TotalViewModel(listData.Total);
        }

        public string BuildingName
        {
            get
            {
                return this.listData.BuildingName;
            }
        }

        public string ReportName
        {
            get
            {
                return this.listData.ReportName;
            }
        }

        public string BeginDate
        {
            get
            {
                return this.listData.BeginDate;
            }
        }

        public string EndDate
        {
            get
            {
                return this.listData.EndDate;
            }
        }

        public string CreateDate
        {
            get
            {
                return this.listData.CreateDate;
            }
        }

        public TotalViewModel Total
        {
            get;
            private set;
        }

        public string InTimeUnitPrice
        {
            get
            {
                // The currency text is appended directly: a price of 25 and a currency of X give
                // 25X.
                return this.listData.InTimeUnitPrice + this.listData.Currency;
            }
        }

        public string OutTimeUnitPrice
        {
            get
            {
                return this.listData.OutTimeUnitPrice + this.listData.Currency;
            }
        }

        /// <summary>
        /// IsEnergy and IsRate are each true only for their own DivideResult value.
        /// </summary>
        public bool IsEnergy
        {
            get
            {
                return this.listData.ResultType == DivideResult.Energy;
            }
        }

        public bool IsRate
        {
            get
            {
                return this.listData.ResultType == DivideResult.Rate;
            }
        }

        public bool VisibleOutCrank
        {
            get
            {
                return this.listData.AvailableOutCrank;
            }
        }
    }
}
