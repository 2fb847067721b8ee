/*
 * Gives timing-completed handlers the new timing and its hop. That hop is still being measured, so
 * its list of timings grows while the probes go on.
 */
using System;

namespace VALRIVIA.Framework.Net.TraceRoute
{
	public class TraceRouteTimingCompletedEventArgs: EventArgs
	{
		private TraceRouteHop _traceRouteHop;
		private TraceRouteTiming _traceRouteTiming;

		public TraceRouteHop TraceRouteHop
		{
			get { return _traceRouteHop; }
		}

		public TraceRouteTiming TraceRouteTiming
		{
			get { return _traceRouteTiming; }
		}

		internal TraceRouteTimingCompletedEventArgs(TraceRouteHop traceRouteHop, TraceRouteTiming traceRouteTiming)
		{
			_traceRouteHop = traceRouteHop;
			_traceRouteTiming = traceRouteTiming;
		}
	}
}
