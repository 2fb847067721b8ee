/*
 * Holds cell format entries and offers lookup by group, lookup by ID and an item-by-item copy.
 * Both lookups scan the entries in enumeration order. Clone builds a new collection from each
 * entry's own Clone result.
 */
using System;
using System.Collections.Generic;

namespace Midarel.RCS.Models.Media.Excel.Layouts
{
    /// <summary>
    /// 单元格格式集合。
    /// </summary>
    public class CellFormatCollection : VALRIVIA.Framework.Collections.GenericCollection<CellFormatEntity>, ICloneable
    {
        /// <summary>
        /// .ctor
        /// </summary>
        public CellFormatCollection()
            : base()
        { }

        /// <summary>
        /// .ctor
        /// </summary>
        public CellFormatCollection(IEnumerable<CellFormatEntity> collection)
            : base(collection)
        { }

        /// <summary>
        /// 获取指定分组的格式设置。
        /// </summary>
        public CellFormatCollection GetCollection(string group)
        {
            // The result is a new collection, but it holds the same entity references as this one,
            // so editing a returned entry also changes it here. When no entry matches, the result
            // is empty, never null.
            CellFormatCollection collection = new CellFormatCollection();
            foreach (CellFormatEntity entity in this)
            {
                // String == is an ordinal, case-sensitive comparison, and a null group matches
                // entries whose Group is null.
                if (entity.Group == group)
                {
                    collection.Add(entity);
                }
            }
            return collection;
        }

        /// <summary>
        /// 获取指定编码的格式设置。
        /// </summary>
        public CellFormatEntity GetEntity(string id)
        {
            foreach (CellFormatEntity entity in this)
            {
                // The static String.Equals compares ordinally and treats two nulls as equal. With
                // duplicate IDs the first entry in enumeration order wins.
                if (String.Equals(entity.ID, id))
                {
                    return entity;
                }
            }
            // Callers get null, not an exception, when no ID matches.
            return null;
        }

        /// <summary>
        /// 创建集合的副本。
        /// </summary>
        public CellFormatCollection Clone()
        {
            CellFormatCollection collection = new CellFormatCollection();
            foreach (CellFormatEntity item in this)
            {
                // Unlike GetCollection, each entry goes through its own Clone here instead of
                // being shared by reference.
                collection.Add(item.Clone());
            }
            return collection;
        }

        #region ICloneable 成员

        /// <summary>
        /// The explicit interface member forwards to the typed Clone, so both paths return the same
        /// kind of copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
