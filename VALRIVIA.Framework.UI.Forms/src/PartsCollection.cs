/*
 * List of layout entries, searched by window and control name.
 */
using System;
using System.Xml.Serialization;

namespace VALRIVIA.Framework.UI.Forms
{
    [XmlInclude(typeof(PartsEntity))]
    public class PartsCollection : Collections.GenericCollection<PartsEntity>
    {
        public PartsEntity GetPartsEntity(String window, String control)
        {
            // The probe sets only Window and Control; binary search finds a match only if the list
            // is kept ordered by the same comparison.
            int pos = this.BinarySearch(new PartsEntity() { Window = window, Control = control });
            if (pos >= 0) return this[pos];
            // No match yields null rather than throwing.
            return null;
        }
    }
}
