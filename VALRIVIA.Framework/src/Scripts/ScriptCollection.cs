/*
 * Typed collection of ScriptEntity items, registered so the XML serializer recognises them.
 */
using VALRIVIA.Framework.Collections;
using System.Xml.Serialization;

namespace VALRIVIA.Framework.Net.Scripts
{
	[XmlInclude(typeof(ScriptEntity))] 
	public class ScriptCollection : GenericCollection<ScriptEntity>
	{
		public ScriptCollection():base() { }
	}
}
