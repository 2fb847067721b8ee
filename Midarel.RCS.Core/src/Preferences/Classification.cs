using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 分類設定
    /// </summary>
    [DataContract(Namespace = "")]
    public class Classification
    {
        /// <summary>
        /// 分類１
        /// </summary>
        [DataMember]
        public ClassificationType GroupKey1 { get; set; }

        /// <summary>
        /// 分類２
        /// </summary>
        [DataMember]
        public ClassificationType GroupKey2 { get; set; }
    }
}
