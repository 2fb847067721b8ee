/*
 * Serializable switch, output directory and building code for pass data output, with defaults
 * reapplied before deserialization so absent members keep them.
 */
using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// パスデータの出力に関する設定情報を保持するクラス。
    /// </summary>
    [DataContract(Namespace = "")]
    public class PassDataSetting
    {
        private const int DefaultBuildingCode = 95001;

        public PassDataSetting()
        {
            this.InitializeFields();
        }

        /// <summary>
        /// Members without an Order are written in alphabetical order by DataContractSerializer.
        /// </summary>
        [DataMember]
        public bool Available { get; set; }

        [DataMember]
        public string OutputDirectory { get; set; }

        [DataMember]
        public int BuildingCode { get; set; }

        /// <summary>
        /// フィールドを初期化します。
        /// </summary>
        private void InitializeFields()
        {
            this.Available = false;
            this.OutputDirectory = "";
            this.BuildingCode = DefaultBuildingCode;
        }

        /// <summary>
        /// デシリアライズ中にフィールドを初期化します。
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // Runs in place of the constructor during deserialization, which the serializer skips.
            this.InitializeFields();
        }
    }
}
