/*
 * Carries the data for an action execution event: the device, the action, an optional direct
 * response and exception, and the local time at which the object was built. The three shorter
 * constructors chain to the four-argument one, filling a missing response with an empty string and
 * a missing exception with null.
 */
using System;

namespace VALRIVIA.Framework.Net.Scripts
{
	public class ActionExecutionEventArgs : EventArgs
	{
		#region Members
		
		private DateTime _date;
		private INetDevice _device;
		private ActionEntity _action;
		private string _directResponse;
		private Exception _exception;

		#endregion

		#region Properties

		public DateTime Date
		{
			get { return this._date; }
		}

		public INetDevice Device
		{
			get { return this._device; }
		}
		
		public ActionEntity Action
		{
			get { return this._action; }
		}

		/// <summary>
		/// Reads the action on every access, so later edits to the action show here. A null action,
		/// or a null or empty Response, yields an empty string, never null.
		/// </summary>
		public string ExpectedResponse
		{
			get 
			{ 
				if(this._action == null || string.IsNullOrEmpty(this._action.Response))
					return string.Empty;
				return this._action.Response;
			}
		}

		public string DirectResponce
		{
			get { return this._directResponse; }
		}

		public Exception Exception
		{
			get { return this._exception; }
		}

		#endregion


		#region Constructors

		public ActionExecutionEventArgs(INetDevice device, ActionEntity action) : this(device, action, string.Empty, null) 
		{ }

		public ActionExecutionEventArgs(INetDevice device, ActionEntity action, string directResponse) : this(device, action, directResponse, null) 
		{ }

		public ActionExecutionEventArgs(INetDevice device, ActionEntity action, Exception exception) : this(device, action, string.Empty, exception) 
		{ }

		public ActionExecutionEventArgs(INetDevice device, ActionEntity action, string directResponse, Exception exception) 
		{
			this._date = DateTime.Now;
			this._device = device;
			this._action = action;
			this._directResponse = directResponse;
			this._exception = exception;
		}

		#endregion
	}
}
