/*
 * Carries a Listing, the caller's state object and, when an error occurred, an exception to event
 * handlers.
 */
using System;

namespace VALRIVIA.Framework.Net.Ftp
{
	public class ListEventArgs : EventArgs
	{
		Listing _listing;
		object _state;
		Exception _exception;

		/// <summary>
		/// Used when there is no error, so Exception stays null.
		/// </summary>
		internal ListEventArgs(Listing listing, object state) :
			this(listing, state, null)
		{
		}

		internal ListEventArgs(Listing listing, object state, Exception exception)
		{
			_listing = listing;
			_state = state;
			_exception = exception;
		}

		public Listing Listing
		{
			get { return _listing; }
		}

		public object State
		{
			get { return _state; }
		}

		public Exception Exception
		{
			get { return _exception; }
		}
	}
}
