using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 帳票の出力設定
    /// </summary>
    [DataContract(Namespace = "")]
    public class ReportSettings
    {
        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public ReportSettings()
        {
        }

        /// <summary>
        /// 稼働時間を出力するか否か
        /// </summary>
        [DataMember]
        public bool OperationTime
        {
            // Used together with ElectricEnergy, ChargeAmount and IncludingTax when deciding
            // whether a list report shows operation time only.
            get;
            set;
        }

        /// <summary>
        /// 電力量を出力するか否か
        /// </summary>
        [DataMember]
        public bool ElectricEnergy
        {
            get;
            set;
        }

        /// <summary>
        /// 料金を出力するか否か
        /// </summary>
        /// <remarks>
        /// true: 出力する, false: 出力しない
        /// </remarks>
        [DataMember]
        public bool ChargeAmount
        {
            // Defaults differ by report: off for the list report, on for both summary reports.
            get;
            set;
        }

        /// <summary>
        /// 税込み表示か否か
        /// </summary>
        [DataMember]
        public bool IncludingTax
        {
            // Counts toward IsOnlyOperationTime, so turning it on makes a list report no longer
            // operation-time only.
            get;
            set;
        }

        /// <summary>
        /// 入室欄を出力するか否か
        /// </summary>
        [DataMember]
        public bool InTimeView
        {
            get;
            set;
        }

        /// <summary>
        /// 退室欄を出力するか
        /// </summary>
        [DataMember]
        public bool OutTimeView
        {
            get;
            set;
        }
    }
}
