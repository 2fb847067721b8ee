using System.Xml.Serialization;
using VALRIVIA.Framework.Collections;
using VALRIVIA.Framework.Net.Scripts;

namespace Midarel.Entity
{
    /// <summary>
    /// The command script (root of the script file): one device entry per system/server type
    /// pair, each holding the scripts of the operations in Midarel.Controller.Scripts order.
    /// </summary>
    [XmlRoot("Command")]
    public class Command
    {
        public Command()
        {
            this.DeviceCollection = new DeviceCollection();
        }

        [XmlArrayItem(typeof(DeviceEntity))]
        public DeviceCollection DeviceCollection { get; set; }

        /// <summary>The device entry of the type pair; a missing pair throws.</summary>
        public DeviceEntity GetDevice(Midarel.SystemTypes systemType, Midarel.ServerTypes serverType)
        {
            DeviceEntity device = this.DeviceCollection.Find(d => d.SystemType == systemType && d.ServerType == serverType);
            if (device == null)
            {
                throw new System.ArgumentException(string.Format("No script for {0}/{1}.", systemType, serverType));
            }
            return device;
        }
    }

    public class DeviceCollection : GenericCollection<DeviceEntity>
    {
    }

    /// <summary>The scripts of one system/server type pair.</summary>
    public class DeviceEntity
    {
        public DeviceEntity()
        {
            this.ScriptCollection = new ScriptCollection();
        }

        public Midarel.SystemTypes SystemType { get; set; }

        public Midarel.ServerTypes ServerType { get; set; }

        [XmlArrayItem(typeof(ScriptEntity))]
        public ScriptCollection ScriptCollection { get; set; }
    }
}
