/*
 * Declares an empty class with nothing beyond a parameterless constructor.
 */
using System.Xml.Serialization;

namespace VALRIVIA.Framework.Net.Mail
{
	public class PopMessage
	{
		public PopMessage()
		{
			
		}
    }
}
