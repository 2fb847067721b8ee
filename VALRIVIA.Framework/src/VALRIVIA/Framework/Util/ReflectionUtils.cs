namespace VALRIVIA.Framework.Util
{
	public static class ReflectionUtils
	{
		/// <summary>
		/// The value of a public instance property, or null when the target has no such property.
		/// </summary>
		public static object GetPropertyValue(string propertyName, object target)
		{
			var property = target.GetType().GetProperty(propertyName);
			return property == null ? null : property.GetValue(target, null);
		}

		public static void SetPropertyValue(string propertyName, object target, object value)
		{
			target.GetType().GetProperty(propertyName).SetValue(target, value, null);
		}
	}
}
