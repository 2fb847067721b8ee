/*
 * Builds a debug text dump for entities: ToString reflects over the runtime type's public instance
 * properties and writes one name and value line for each property whose DebuggableAttribute is
 * enabled.
 */
using System.Text;
using System.Reflection;

using Midarel.RCS.Attribute;

using VALRIVIA.Framework;

namespace Midarel.RCS.Entity
{
	public abstract class BasicEntity : VALRIVIA.Framework.AbstractEntity
	{
		public override string ToString()
		{
			BindingFlags flags = BindingFlags.Public |
				BindingFlags.Instance;

			StringBuilder sb = new StringBuilder();
			foreach (PropertyInfo pi in base.GetType().GetProperties(flags))
			{
				// Inherit is false, so only attributes declared directly on each property count;
				// properties without the attribute produce no line.
				object[] attrs = pi.GetCustomAttributes(typeof(DebuggableAttribute), false);

				for (int i = 0; i <= attrs.Length - 1; i++)
				{
					DebuggableAttribute dAttr = (DebuggableAttribute)attrs[i];

					if (dAttr.Debuggable)
					{
						sb.AppendLine(string.Format("\\t{0}\\t{1}", dAttr.Name, pi.GetValue(this, null)));
					}
				}
			}
			return sb.ToString();
		}
	}
}
