/*
 * Delegate signatures for trace-route events: the whole trace finishing, one hop finishing, and a
 * timing measurement finishing.
 */
namespace VALRIVIA.Framework.Net.TraceRoute
{
	public delegate void TraceRouteCompletedEventHandler(object sender, TraceRouteCompletedEventArgs e);

	public delegate void TraceRouteHopCompletedEventHandler(object sender, TraceRouteHopCompletedEventArgs e);

	public delegate void TraceRouteTimingCompletedEventHandler(object sender, TraceRouteTimingCompletedEventArgs e);
}
