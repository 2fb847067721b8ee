/*
 * Pairs an identifier with an ActionCollection that the constructor creates. The collection has
 * only a getter, so callers and XmlSerializer add to that one instance instead of replacing it,
 * and XmlArrayItem names ActionEntity as its element type.
 */
using System.Net.Sockets;
using VALRIVIA.Framework.Collections;
using System.Xml.Serialization;

namespace VALRIVIA.Framework.Net.Scripts
{
	public class ScriptEntity
	{
		#region Members

		private string _identifier;
		private ActionCollection _actionCollection;

		#endregion

		#region Properties

		public string Identifier
		{
			get { return this._identifier; }
			set { this._identifier = value; }
		}

		[XmlArrayItem(typeof(ActionEntity))]
		public ActionCollection ActionCollection
		{
			get { return this._actionCollection; }
		}

		#endregion

        #region Constructors

        public ScriptEntity() 
        {
            this._actionCollection = new ActionCollection();
        }

        #endregion
    }
}
