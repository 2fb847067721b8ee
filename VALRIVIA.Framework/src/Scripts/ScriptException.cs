/*
 * Defines an ApplicationException that can carry the ActionEntity involved, which stays null with
 * the parameterless constructor. The inner-exception constructor uses innerException.Message as
 * its own message, so passing null there throws NullReferenceException.
 */
using System;

namespace VALRIVIA.Framework.Net.Scripts
{
	public class ScriptException : ApplicationException
	{
		#region Members

		private ActionEntity _action;

		#endregion

		#region Properties

		public ActionEntity Action
		{
			get { return this._action; }
		}

        #endregion

        #region Constructors

        public ScriptException() : base() 
		{ }

		public ScriptException(ActionEntity action) : base() 
		{
			this._action = action; 
		}
		
		public ScriptException(ActionEntity action, string message) : base(message) 
		{ 
			this._action = action; 
		}
		
		public ScriptException(ActionEntity action, Exception innerException) : base(innerException.Message, innerException) 
		{ 
			this._action = action; 
		}

        #endregion
    }
}
