/*
 * Carries the IAsyncResult of a finished traceroute for passing to EndTraceRoute.
 */
using System;

namespace VALRIVIA.Framework.Net.TraceRoute
{
	public class TraceRouteCompletedEventArgs: EventArgs
	{
		private IAsyncResult _asyncResult;

		public IAsyncResult AsyncResult
		{
			get { return _asyncResult; }
		}

		internal TraceRouteCompletedEventArgs(IAsyncResult asyncResult)
		{
			_asyncResult = asyncResult;
		}
	}
}
