/*
 * Carries a finished hop, already added to the result list, to hop-completed handlers.
 */
using System;

namespace VALRIVIA.Framework.Net.TraceRoute
{
	public class TraceRouteHopCompletedEventArgs: EventArgs
	{
		private TraceRouteHop _traceRouteHop;

		public TraceRouteHop TraceRouteHop
		{
			get { return _traceRouteHop; }
		}

		internal TraceRouteHopCompletedEventArgs(TraceRouteHop traceRouteHop)
		{
			_traceRouteHop = traceRouteHop;
		}
	}
}
