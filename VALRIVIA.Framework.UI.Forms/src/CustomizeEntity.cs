/*
 * Root of the saved layout: a list of per-control entries, serialized to XML as Image elements.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace VALRIVIA.Framework.UI.Forms
{
    public class CustomizeEntity
    {
        private PartsCollection _imageParts;

        public CustomizeEntity()
        {
            // Created up front because the getter-only property gives serialization no setter to
            // replace it with.
            this._imageParts = new PartsCollection();
        }

        [XmlArrayItem("Image", typeof(PartsEntity))]
        public PartsCollection ImageParts
        {
            get { return this._imageParts; }
        }
    }
}
