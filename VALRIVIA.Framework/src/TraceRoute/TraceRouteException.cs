using System;

namespace VALRIVIA.Framework.Net.TraceRoute
{
	/// <summary>
	/// The exception that is thrown when an error occurs during a traceroute
	/// operation.
	/// </summary>
	public class TraceRouteException: ApplicationException
	{
		internal TraceRouteException(string message): base(message) {}
		internal TraceRouteException(string message, Exception innerException): base(message, innerException) {}
	}
}
