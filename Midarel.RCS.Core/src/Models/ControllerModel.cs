/*
 * Data-contract record for one controller model entry: number, name, system type, server type and
 * connection method, written in Order 1 to 5.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Midarel.RCS.Models
{
    /// <summary>
    /// コントローラの型とアドレスを表すクラスです。
    /// </summary>
    [DataContract(Namespace = "")]
    public class ControllerModel
    {
        [DataMember(Order = 1)]
        public int No { get; set; }

        [DataMember(Order = 2)]
        public string Name { get; set; }

        [DataMember(Order = 3)]
        public SystemTypes SystemType { get; set; }

        [DataMember(Order = 4)]
        public ServerTypes ServerType { get; set; }

        /// <summary>
        /// DefaultValue only marks metadata and assigns nothing, so a new instance holds the enum's
        /// zero value.
        /// </summary>
        [DataMember(Order = 5)]
        [DefaultValue(ConnectionMethodType.None)]
        public ConnectionMethodType UseConnectionSSL { get; set; }
    }
}
