/*
 * Carries an integer event type, a device and an optional exception for a status change. All three
 * are set once in the constructor and exposed read-only, and the event type has no range check.
 */
using System;

namespace VALRIVIA.Framework.Net.Scripts
{
	public class StatusChangedEventArgs : EventArgs
	{
		#region Members
		
		private int _eventType;
		private INetDevice _device;
		private Exception _exception;

		#endregion

		#region Properties

		public int EventType
		{
			get { return this._eventType; }
		}

		public INetDevice Device
		{
			get { return this._device; }
		}

		public Exception Exception
		{
			get { return this._exception; }
		}

		#endregion

		#region Constructors

		public StatusChangedEventArgs(int eventType, INetDevice device, Exception exception) 
		{
			this._eventType = eventType;
			this._device = device;
			this._exception = exception;
		}

		#endregion
	}
}
