using System.Xml.Serialization;
using VALRIVIA.Framework.Collections;

namespace Midarel.Entity
{
    /// <summary>One building management system: a system type and server type pair.</summary>
    public class BmsEntity
    {
        public Midarel.SystemTypes SystemType { get; set; }

        public Midarel.ServerTypes ServerType { get; set; }

        /// <summary>Address given to a newly registered system of this type.</summary>
        public string DefaultIpAddress { get; set; }

        /// <summary>Definition-file templates of this type, relative to the program folder.</summary>
        public string TemplateFilePath { get; set; }
    }

    /// <summary>The System file: every known system/server type pair.</summary>
    [XmlRoot("ArrayOfBmsEntity")]
    public class BmsCollection : GenericCollection<BmsEntity>
    {
        /// <summary>The entry of the pair, or null when the file has none.</summary>
        public BmsEntity GetEntity(Midarel.SystemTypes systemType, Midarel.ServerTypes serverType)
        {
            return this.Find(entity => entity.SystemType == systemType && entity.ServerType == serverType);
        }
    }
}
