/*
 * Data-contract model for one controller's configuration. It holds a system type, a name and a
 * list of ControllerModel entries, and the Order values fix the order in which these members are
 * written.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Midarel.RCS.Models
{
    /// <summary>
    /// コントローラの構成情報を表現するクラスです。
    /// </summary>
    [DataContract(Namespace = "")]
    public class Controller
    {
        private Collection<ControllerModel> models;

        public Controller()
        {
            this.InitializeFields();
        }

        [DataMember(Order = 1)]
        public SystemTypes SystemType { get; set; }

        [DataMember(Order = 2)]
        public string Name { get; set; }

        [DataMember(Order = 3)]
        public Collection<ControllerModel> Models
        {
            get { return this.models; }
        }

        private void InitializeFields()
        {
            this.models = new Collection<ControllerModel>();
        }

        /// <summary>
        /// DataContractSerializer skips constructors, and Models has only a getter, so the
        /// deserializer adds items to the collection the getter returns. This callback creates that
        /// collection first, so it is not null when items arrive.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.InitializeFields();
        }
    }
}
