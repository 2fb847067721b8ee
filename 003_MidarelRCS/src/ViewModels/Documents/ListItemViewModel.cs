/*
 * Presents one row of report list data to the view by reading every value straight from the
 * IListItemData given to the constructor, with no copying or caching. Values are fetched on each
 * read and no property-change notification is raised, so a view sees new values from the data only
 * when it reads again. The five measures (operation time, electric energy, ratio, charge and
 * taxable charge) appear in three groups: overall, inside the time band and outside it.
 * ReportAppearanceViewModel has a same-named Hidden flag for each of these fifteen columns.
 */
using Midarel.RCS.Models.Documents.Data;

namespace Midarel.RCS.ViewModels.Documents
{
    /// <summary>
    /// 一覧行データのビューモデルを表現します。
    /// </summary>
    public class ListItemViewModel : ViewModelBase
    {
        /// <summary>
        /// This is the only state. Every getter dereferences it, so constructing with null makes
        /// the first property read throw NullReferenceException.
        /// </summary>
        private IListItemData baseData;

        #region Constractor

        public ListItemViewModel(IListItemData baseData)
        {
            this.baseData = baseData;
        }
        #endregion


        #region Property

        /// <summary>
        /// 行番号を取得します。
        /// </summary>
        public int No
        {
            get
            {
                // The row number is whatever the data supplies; this class does not number rows
                // itself.
                return this.baseData.No;
            }
        }

        /// <summary>
        /// フロア名を取得します。
        /// </summary>
        public string Floor
        {
            get
            {
                return this.baseData.FloorName;
            }
        }

        /// <summary>
        /// テナント名を取得します。
        /// </summary>
        public string Tenant
        {
            get
            {
                return this.baseData.TenantName;
            }
        }

        /// <summary>
        /// エリア名を取得します。
        /// </summary>
        public string Area
        {
            get
            {
                return this.baseData.AreaName;
            }
        }

        /// <summary>
        /// ユニット名を取得します。
        /// </summary>
        public string Unit
        {
            get
            {
                return this.baseData.UnitName;
            }
        }

        #region　全月用

        /// <summary>
        /// 運転時間を取得します。
        /// </summary>
        public float OperationTime
        {
            get
            {
                // Operation time is a plain float, while the energy, ratio and charge values are
                // nullable, so a null from the data reaches the view unchanged instead of becoming
                // zero.
                return this.baseData.OperationTime;
            }
        }

        /// <summary>
        /// 電気使用量を取得します。
        /// </summary>
        public float? ElectricEnergy
        {
            get
            {
                return this.baseData.ElectricEnergy;
            }
        }

        /// <summary>
        /// 比率を取得します。
        /// </summary>
        public float? Ratio
        {
            get
            {
                // ReportAppearanceViewModel shows the ratio column only when DivideResult is
                // Percent and then hides energy, charge and taxable charge. In a view bound to
                // those flags, the ratio and those three therefore never show together.
                return this.baseData.Ratio;
            }
        }

        /// <summary>
        /// 料金を取得します。
        /// </summary>
        public float? ChargeAmount
        {
            get
            {
                return this.baseData.ChargeAmount;
            }
        }

        /// <summary>
        /// 課税対象料金を取得します。
        /// </summary>
        public float? IncludingTax
        {
            get
            {
                return this.baseData.IncludingTax;
            }
        }

        #endregion

        #region　帯時間内

        /// <summary>
        /// 運転時間（帯時間内）を取得します。
        /// </summary>
        public float InTimeOperationTime
        {
            get
            {
                // In-band values mirror the overall group one for one, with the same split between
                // plain and nullable floats.
                return this.baseData.InTimeOperationTime;
            }
        }

        /// <summary>
        /// 電気使用量（帯時間内）を取得します。
        /// </summary>
        public float? InTimeElectricEnergy
        {
            get
            {
                return this.baseData.InTimeElectricEnergy;
            }
        }

        /// <summary>
        /// 比率（帯時間内）を取得します。
        /// </summary>
        public float? InTimeRatio
        {
            get
            {
                return this.baseData.InTimeRatio;
            }
        }

        /// <summary>
        /// 料金（帯時間内）を取得します。
        /// </summary>
        public float? InTimeChargeAmount
        {
            get
            {
                return this.baseData.InTimeChargeAmount;
            }
        }

        /// <summary>
        /// 課税対象料金（帯時間内）を取得します。
        /// </summary>
        public float? InTimeIncludingTax
        {
            get
            {
                return this.baseData.InTimeIncludingTax;
            }
        }

        #endregion

        #region　帯時間外

        /// <summary>
        /// 運転時間（分帯時間外）を取得します。
        /// </summary>
        public float OutTimeOperationTime
        {
            get
            {
                // Out-of-band values likewise mirror the overall group; their list columns are
                // also hidden whenever ListOutTimeView is off.
                return this.baseData.OutTimeOperationTime;
            }
        }

        /// <summary>
        /// 電気使用量（分帯時間外）を取得します。
        /// </summary>
        public float? OutTimeElectricEnergy
        {
            get
            {
                return this.baseData.OutTimeElectricEnergy;
            }
        }

        /// <summary>
        /// 比率（分帯時間外）を取得します。
        /// </summary>
        public float? OutTimeRatio
        {
            get
            {
                return this.baseData.OutTimeRatio;
            }
        }

        /// <summary>
        /// 料金（分帯時間外）を取得します。
        /// </summary>
        public float? OutTimeChargeAmount
        {
            get
            {
                return this.baseData.OutTimeChargeAmount;
            }
        }

        /// <summary>
        /// 課税対象料金（分帯時間外）を取得します。
        /// </summary>
        public float? OutTimeIncludingTax
        {
            get
            {
                return this.baseData.OutTimeIncludingTax;
            }
        }

        #endregion

        #endregion



    }
}
