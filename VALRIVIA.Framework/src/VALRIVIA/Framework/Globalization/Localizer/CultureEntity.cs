using System;

namespace VALRIVIA.Framework.Globalization.Localizer
{
	/// <summary>
	/// The culture file: control texts, status-bar texts and message texts; each may be absent.
	/// </summary>
	[Serializable]
	public class CultureEntity
	{
		public ResourceCollection ControlResource { get; set; }

		public ResourceCollection StatusBarResource { get; set; }

		public ResourceCollection MessageResource { get; set; }
	}
}
