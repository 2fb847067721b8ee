/*
 * Declares a GenericCollection of ActionEntity; XmlInclude lets XmlSerializer handle the
 * ActionEntity items in it.
 */
using VALRIVIA.Framework.Collections;
using System.Xml.Serialization;

namespace VALRIVIA.Framework.Net.Scripts
{
	[XmlInclude(typeof(ActionEntity))] 
	public class ActionCollection : GenericCollection<ActionEntity>
	{
        #region Constructors

        public ActionCollection():base() { }

        #endregion
	}
}
