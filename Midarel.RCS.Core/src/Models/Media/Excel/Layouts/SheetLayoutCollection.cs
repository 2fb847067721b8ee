/*
 * Holds sheet layouts, the unit an XML layout file is read into. It offers lookup by sheet name
 * and an entry-by-entry copy built from each layout's own Clone.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Midarel.RCS.Models.Media.Excel.Layouts
{
    /// <summary>
    /// XmlInclude names SheetLayoutEntity as a known type for XmlSerializer when it handles this
    /// collection.
    /// </summary>
    [XmlInclude(typeof(SheetLayoutEntity))]
    public class SheetLayoutCollection : VALRIVIA.Framework.Collections.GenericCollection<SheetLayoutEntity>, ICloneable
    {
        public SheetLayoutCollection()
            : base()
        { }

        public SheetLayoutCollection(int capacity)
            : base(capacity)
        { }

        public SheetLayoutCollection(IEnumerable<SheetLayoutEntity> collection)
            : base(collection)
        { }

        /// <summary>
        /// The comparison is ordinal and case-sensitive. With duplicate names the first layout in
        /// enumeration order is returned, and null is returned when none match.
        /// </summary>
        public SheetLayoutEntity GetEntity(string name)
        {
            foreach (SheetLayoutEntity entity in this)
            {
                if (entity.Name == name)
                {
                    return entity;
                }
            }
            return null;
        }

        public SheetLayoutCollection Clone()
        {
            SheetLayoutCollection collection = new SheetLayoutCollection();
            foreach (SheetLayoutEntity entity in this)
            {
                // Each layout goes through its own Clone instead of being added by reference.
                collection.Add(entity.Clone());
            }
            return collection;
        }

        #region ICloneable 成员

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
