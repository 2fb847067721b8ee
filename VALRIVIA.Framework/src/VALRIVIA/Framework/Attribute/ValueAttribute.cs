using System;

namespace VALRIVIA.Framework.Attribute
{
	/// <summary>
	/// Attaches a value to an enum member.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ValueAttribute : System.Attribute
	{
		public ValueAttribute(object value)
		{
			this.Value = value;
		}

		public object Value { get; private set; }

		/// <summary>
		/// The Value of the attribute on an enum member, or null when it has none.
		/// </summary>
		public static object GetValueAttribute(Enum element)
		{
			var field = element.GetType().GetField(element.ToString());
			var attributes = field == null ? new object[0] : field.GetCustomAttributes(typeof(ValueAttribute), false);
			return attributes.Length > 0 ? ((ValueAttribute)attributes[0]).Value : null;
		}
	}
}
