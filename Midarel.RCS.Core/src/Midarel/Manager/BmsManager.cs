using Midarel.Entity;
using VALRIVIA.Framework.Serialization;

namespace Midarel.Manager
{
    /// <summary>Reads the System file (the known building management systems).</summary>
    public class BmsManager
    {
        public BmsCollection Read(string path)
        {
            return new XmlFileSerializer<BmsCollection>().Deserialize(path);
        }
    }
}
