using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VALRIVIA.Framework.Globalization.Localizer
{
	/// <summary>
	/// One entry of a culture resource, addressed by window, control, column and row ("*" stands
	/// for the whole form, column or row as a literal key).
	/// </summary>
	[Serializable]
	public class ResourceEntity
	{
		private readonly List<ResourceItem> _items = new List<ResourceItem>();

		public ResourceEntity() : this(string.Empty, string.Empty, string.Empty, string.Empty) { }

		public ResourceEntity(string window, string control) : this(window, control, string.Empty, string.Empty) { }

		public ResourceEntity(string window, string control, string column, string row)
		{
			this.Window = window;
			this.Control = control;
			this.Column = column;
			this.Row = row;
		}

		[XmlAttribute]
		public string Window { get; set; }

		[XmlAttribute]
		public string Control { get; set; }

		[XmlAttribute]
		public string Column { get; set; }

		[XmlAttribute]
		public string Row { get; set; }

		public string Text { get; set; }

		public string ToolTipText { get; set; }

		public bool? Enabled { get; set; }

		public bool? Visible { get; set; }

		public int? MaxLength { get; set; }

		public int? MinimumWidth { get; set; }

		public int? MinimumHeight { get; set; }

		public string Key { get; set; }

		[XmlArrayItem(typeof(ResourceItem))]
		public List<ResourceItem> Items
		{
			get { return this._items; }
		}

		/// <summary>
		/// Whether the entry has the same window, control, column and row as the key.
		/// </summary>
		public bool IsKeyOf(ResourceEntity key)
		{
			return (this.Window ?? string.Empty) == (key.Window ?? string.Empty)
				&& (this.Control ?? string.Empty) == (key.Control ?? string.Empty)
				&& (this.Column ?? string.Empty) == (key.Column ?? string.Empty)
				&& (this.Row ?? string.Empty) == (key.Row ?? string.Empty);
		}
	}
}
