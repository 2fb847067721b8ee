/*
 * Abstract base for report page view models. It wraps an IData<T> and passes its header text
 * fields through unchanged. It appends the currency to both unit prices, and derives display flags
 * from ResultType and AvailableOutCrank. Subclasses read listData directly for their own figures.
 */
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Preferences;
using Midarel.RCS.Resources;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// PageViewModel
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class PageViewModel<T> : ViewModelBase where T : IItemData
    {
        /// <summary>
        /// listData
        /// </summary>
        protected IData<T> listData;

        /// <summary>
        /// Every property reads through listData, so it must not be null.
        /// </summary>
        protected PageViewModel(IData<T> listData)
        {
            this.listData = listData;
        }

        /// <summary>
        /// 建物名
        /// </summary>
        public string BuildingName
        {
            get { return this.listData.BuildingName; }
        }

        /// <summary>
        /// 帳票名
        /// </summary>
        public string ReportName
        {
            get { return this.listData.ReportName; }
        }

        /// <summary>
        /// 開始日付
        /// </summary>
        public string BeginDate
        {
            get { return this.listData.BeginDate; }
        }

        /// <summary>
        /// 終了日付
        /// </summary>
        public string EndDate
        {
            get { return this.listData.EndDate; }
        }

        /// <summary>
        /// 作成日時
        /// </summary>
        public string CreateDate
        {
            get { return this.listData.CreateDate; }
        }

        /// <summary>
        /// 学内時間帯単価
        /// </summary>
        public string InTimeUnitPrice
        {
            // The price and the currency are joined with no separator. For example, "12.5" and
            // "USD" give "12.5USD".
            get { return this.listData.InTimeUnitPrice + this.listData.Currency; }
        }

        /// <summary>
        /// 学外時間帯単価
        /// </summary>
        public string OutTimeUnitPrice
        {
            get { return this.listData.OutTimeUnitPrice + this.listData.Currency; }
        }

        /// <summary>
        /// エネルギー表示切替フラグ
        /// </summary>
        public bool IsEnergy
        {
            // IsEnergy and IsRate never both hold. Both are false for any result type other than
            // Energy or Ratio.
            get { return this.listData.ResultType == DivideResult.Energy; }
        }

        /// <summary>
        /// 比率表示切替フラグ
        /// </summary>
        public bool IsRate
        {
            get { return this.listData.ResultType == DivideResult.Ratio; }
        }

        /// <summary>
        /// 学外比表示切替フラグ
        /// </summary>
        public bool VisibleOutCrank
        {
            get { return this.listData.AvailableOutCrank; }
        }
    }
}
