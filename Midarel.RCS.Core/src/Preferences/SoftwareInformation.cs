using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// コントローラのソフトウェア管理情報を表します。
    /// </summary>
    [DataContract(Namespace = "")]
    public class SoftwareInformation
    {
        /// <summary>ソフトウェアのバージョンを取得、設定します。</summary>
        [DataMember(Order = 0)]
        public string Version { get; set; }
    }
}
