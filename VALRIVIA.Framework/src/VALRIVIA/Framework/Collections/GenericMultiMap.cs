using System.Collections.Generic;

namespace VALRIVIA.Framework.Collections
{
	/// <summary>
	/// Map of a key to a list of values; keys are kept sorted, so they are walked in order.
	/// </summary>
	public class GenericMultiMap<TKey, TValue>
	{
		private readonly SortedDictionary<TKey, GenericCollection<TValue>> _map = new SortedDictionary<TKey, GenericCollection<TValue>>();

		public ICollection<TKey> Keys
		{
			get { return this._map.Keys; }
		}

		public GenericCollection<TValue> this[TKey key]
		{
			get { return this._map[key]; }
		}

		public void Add(TKey key, TValue value)
		{
			GenericCollection<TValue> values;
			if (!this._map.TryGetValue(key, out values))
			{
				values = new GenericCollection<TValue>();
				this._map.Add(key, values);
			}
			values.Add(value);
		}

		public bool ContainsKey(TKey key)
		{
			return this._map.ContainsKey(key);
		}
	}
}
