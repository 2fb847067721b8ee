/*
 * Raises ActionExecuting and ActionExecuted for a device and an action. When SynchronizingObject
 * is set, handlers are posted to it with BeginInvoke and the method does not wait for them;
 * otherwise they run on the calling thread. After ActionExecuted, a DebuggingObject that is set
 * also receives a fresh ActionExecuting call.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Xml.Serialization;

namespace VALRIVIA.Framework.Net.Scripts
{
	public class ScriptController
	{      
		#region Members

		private ISynchronizeInvoke _synchronizingObject;
		private ISynchronizeInvoke _debuggingObject;
		/// <summary>
		/// Backing delegates for the explicit event accessors. The On methods test them for null,
		/// so no event args are built when nobody listens.
		/// </summary>
		private ActionExecutionEventHandler _actionExecuting;
		private ActionExecutionEventHandler _actionExecuted;

		#endregion

		#region Properties

		public ISynchronizeInvoke SynchronizingObject
		{
			get { return this._synchronizingObject; }
			set { this._synchronizingObject = value; }
		}

		public ISynchronizeInvoke DebuggingObject
		{
			get { return this._debuggingObject; }
			set { this._debuggingObject = value; }
		}

		#endregion

		#region Events

		public event ActionExecutionEventHandler ActionExecuting
		{
			add { this._actionExecuting += value; }
			remove	{ this._actionExecuting -= value; }
		}

		public event ActionExecutionEventHandler ActionExecuted
		{
			add { this._actionExecuted += value; }
			remove { this._actionExecuted -= value; }
		}

		#endregion

		protected void OnActionExecuting(INetDevice device, ActionEntity action) 
		{
			if(this._actionExecuting != null) 
			{
				if(this._synchronizingObject != null)
					this._synchronizingObject.BeginInvoke(this._actionExecuting, new object[] { this, new ActionExecutionEventArgs(device, action) });
				else 
					this._actionExecuting(this, new ActionExecutionEventArgs(device, action));
			}
		}

		protected void OnActionExecuted(INetDevice device, ActionEntity action, string directResponse, Exception exception) 
		{
			if(this._actionExecuted != null) 
			{
				if(this._synchronizingObject != null)
					this._synchronizingObject.BeginInvoke(this._actionExecuted, new object[] { this, new ActionExecutionEventArgs(device, action, directResponse, exception) });
				else 
					this._actionExecuted(this, new ActionExecutionEventArgs(device, action, directResponse, exception));
                
                // Runs only when both ActionExecuted and ActionExecuting have subscribers; the
                // reposted args carry no response or exception.
                if(this._debuggingObject != null && this._actionExecuting != null)
                    this._debuggingObject.BeginInvoke(this._actionExecuting, new object[] { this, new ActionExecutionEventArgs(device, action) });
			}
		}
	}
}
