/*
 * Holds serializable style entries and returns the first one whose window and control names both
 * equal the key's. The comparison is exact and case-sensitive.
 */
using System;
using System.Xml.Serialization;
using VALRIVIA.Framework.Collections;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    [Serializable]
    [XmlInclude(typeof(StyleEntity))]
    public class StyleCollection : GenericCollection<StyleEntity>
    {
        /// <summary>
        /// フォーム名とコントロール名が一致するスタイル設定を取得します。ない場合は null です。
        /// </summary>
        public StyleEntity GetStyleEntity(StyleEntity key)
        {
            return this.Find(entity => entity.Window == key.Window && entity.Control == key.Control);
        }
    }
}
