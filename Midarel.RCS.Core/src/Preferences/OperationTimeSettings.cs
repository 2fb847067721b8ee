/*
 * Holds the operation-time display format and calculation method as a data contract with an empty
 * namespace; a new instance starts at hour format and sum.
 */
using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 稼働時間マスタの設定項目を保持するクラス。
    /// </summary>
    [DataContract(Namespace = "")]
    public class OperationTimeSettings
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public OperationTimeSettings()
        {
            this.Format = TimeFormatType.Hour;
            this.CalculationMethod = TimeCalculationMethod.Sum;
        }

        /// <summary>
        /// DataContractSerializer skips the constructor when deserializing, so a missing element
        /// leaves the enum's default value rather than Hour.
        /// </summary>
        [DataMember]
        public TimeFormatType Format { get; set; }

        [DataMember]
        public TimeCalculationMethod CalculationMethod { get; set; }
    }
}
