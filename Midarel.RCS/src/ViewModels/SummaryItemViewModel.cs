/*
 * Wraps one summary item record as a read-only row for a summary list, passing each value straight
 * through from the record. The values form three groups: overall figures, an InTime set and an
 * OutTime set. Each group has an operation time as a string and energy, ratio, charge amount and
 * included tax as nullable floats. Nothing is copied: each getter reads the record at the moment
 * of the read, so later changes in the record show on the next read, though this class raises no
 * change notification for them.
 */
namespace Midarel.RCS.ViewModels
{
    using Midarel.RCS.Models.Documents.Data;

    /// <summary>
    /// 集計項目一覧の項目画面項目を保持します。
    /// </summary>
    public class SummaryItemViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// The record is held by reference and is never replaced after construction, so every
        /// property reads through this one object.
        /// </summary>
        private ISummaryItemData baseData;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="SummaryItemViewModel"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="baseData">集計表項目データ</param>
        public SummaryItemViewModel(ISummaryItemData baseData)
        {
            // The argument is not checked. A null record lets construction succeed, but the first
            // property read then throws a NullReferenceException.
            this.baseData = baseData;
        }

        #endregion

        #region Properties

        /// <summary>
        /// 集計キー１を取得します。
        /// </summary>
        public string GroupKey1
        {
            get
            {
                // Both group keys are returned exactly as the record holds them, with no trimming
                // or formatting applied here.
                return this.baseData.GroupKey1;
            }
        }

        /// <summary>
        /// 集計キー２を取得します。
        /// </summary>
        public string GroupKey2
        {
            get
            {
                return this.baseData.GroupKey2;
            }
        }

        /// <summary>
        /// 稼働時間を取得します。
        /// </summary>
        public string OperationTime
        {
            // Operation time is never null, while the energy, ratio, charge and tax figures can be
            // null.
            get
            {
                return this.baseData.OperationTime;
            }
        }

        /// <summary>
        /// 電力量を取得します。
        /// </summary>
        public float? ElectricEnergy
        {
            get
            {
                // The nullable type lets a missing figure stay null instead of becoming 0, so a
                // binding can tell no data apart from a real zero.
                return this.baseData.ElectricEnergy;
            }
        }

        /// <summary>
        /// 電力機数原単位を取得します。
        /// </summary>
        public float? Ratio
        {
            get
            {
                return this.baseData.Ratio;
            }
        }

        /// <summary>
        /// 課金金額（26-9）を取得します。
        /// </summary>
        public float? ChargeAmount
        {
            get
            {
                return this.baseData.ChargeAmount;
            }
        }

        /// <summary>
        /// 内税を取得します。
        /// </summary>
        public float? IncludingTax
        {
            get
            {
                return this.baseData.IncludingTax;
            }
        }

        /// <summary>
        /// 分時間帯設定の稼働時間を取得します。
        /// </summary>
        public string InTimeOperationTime
        {
            get
            {
                // The InTime properties mirror the overall set one for one. Which figures fall
                // into the InTime group is decided by the record, not by this class.
                return this.baseData.InTimeOperationTime;
            }
        }

        /// <summary>
        /// 分時間帯設定の電力量を取得します。
        /// </summary>
        public float? InTimeElectricEnergy
        {
            get
            {
                return this.baseData.InTimeElectricEnergy;
            }
        }

        /// <summary>
        /// 分時間帯設定の電力機数原単位を取得します。
        /// </summary>
        public float? InTimeRatio
        {
            get
            {
                return this.baseData.InTimeRatio;
            }
        }

        /// <summary>
        /// 分時間帯設定の課金金額（26-9）を取得します。
        /// </summary>
        public float? InTimeChargeAmount
        {
            get
            {
                return this.baseData.InTimeChargeAmount;
            }
        }

        /// <summary>
        /// 分時間帯設定の内税を取得します。
        /// </summary>
        public float? InTimeIncludingTax
        {
            get
            {
                return this.baseData.InTimeIncludingTax;
            }
        }

        /// <summary>
        /// 出時間帯設定の稼働時間を取得します。
        /// </summary>
        public string OutTimeOperationTime
        {
            get
            {
                // The OutTime properties follow the same pattern and read from the record's own
                // OutTime fields.
                return this.baseData.OutTimeOperationTime;
            }
        }

        /// <summary>
        /// 出時間帯設定の電力量を取得します。
        /// </summary>
        public float? OutTimeElectricEnergy
        {
            get
            {
                return this.baseData.OutTimeElectricEnergy;
            }
        }

        /// <summary>
        /// 出時間帯設定の電力機数原単位を取得します。
        /// </summary>
        public float? OutTimeRatio
        {
            get
            {
                return this.baseData.OutTimeRatio;
            }
        }

        /// <summary>
        /// 出時間帯設定の課金金額（26-9）を取得します。
        /// </summary>
        public float? OutTimeChargeAmount
        {
            get
            {
                return this.baseData.OutTimeChargeAmount;
            }
        }

        /// <summary>
        /// 出時間帯設定の内税を取得します。
        /// </summary>
        public float? OutTimeIncludingTax
        {
            get
            {
                // Like every property in this class, this one has only a getter, so the row cannot
                // be edited through this view model.
                return this.baseData.OutTimeIncludingTax;
            }
        }

        #endregion
    }
}
