using System;

namespace VALRIVIA.Framework.Globalization.Localizer
{
	/// <summary>
	/// An item of a drop-down list: the text shown and the value stored.
	/// </summary>
	[Serializable]
	public class ResourceItem
	{
		public ResourceItem() { }

		public ResourceItem(string text, object value)
		{
			this.Content = text;
			this.Value = value;
		}

		public object Content { get; set; }

		public object Value { get; set; }
	}
}
