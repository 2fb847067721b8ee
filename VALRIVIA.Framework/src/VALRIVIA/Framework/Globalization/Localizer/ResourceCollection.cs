using System;
using System.Xml.Serialization;
using VALRIVIA.Framework.Collections;

namespace VALRIVIA.Framework.Globalization.Localizer
{
	[Serializable]
	[XmlInclude(typeof(ResourceEntity))]
	public class ResourceCollection : GenericCollection<ResourceEntity>
	{
		/// <summary>
		/// The entry with the same window, control, column and row as the key, or null.
		/// </summary>
		public ResourceEntity GetResourceEntity(ResourceEntity key)
		{
			return this.Find(entity => entity.IsKeyOf(key));
		}
	}
}
