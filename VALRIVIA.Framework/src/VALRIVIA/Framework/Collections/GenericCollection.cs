using System;
using System.Collections.Generic;

namespace VALRIVIA.Framework.Collections
{
	/// <summary>
	/// Typed list that the entity collections derive from; XML serializable as a list.
	/// </summary>
	[Serializable]
	public class GenericCollection<T> : List<T>
	{
		public GenericCollection() : base() { }

		public GenericCollection(int capacity) : base(capacity) { }

		public GenericCollection(IEnumerable<T> collection) : base(collection) { }
	}
}
