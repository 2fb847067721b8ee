/*
 * Data-contract root that holds the list of controllers. Unlike Controller, it keeps the default
 * contract namespace.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Midarel.RCS.Models
{
    /// <summary>
    /// 機器構成のクラス
    /// </summary>
    [DataContract]
    public class Equipment
    {
        private Collection<Controller> controllers;

        public Equipment()
        {
            this.InitializeFields();
        }

        [DataMember]
        public Collection<Controller> Controllers
        {
            get { return this.controllers; }
        }

        private void InitializeFields()
        {
            this.controllers = new Collection<Controller>();
        }

        /// <summary>
        /// Runs before stored members are read. The constructor is skipped during deserialization
        /// and Controllers has no setter, so the collection must already exist for the deserializer
        /// to fill it.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.InitializeFields();
        }
    }
}
