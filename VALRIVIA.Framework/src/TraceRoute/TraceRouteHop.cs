using System.Collections;
using System.Text;

namespace VALRIVIA.Framework.Net.TraceRoute
{
	/// <summary>
	/// Contains the details of a single traceroute hop.
	/// </summary>
	public class TraceRouteHop
	{
		private bool	_destinationReached;
		private int		_hopNumber;
		private string	_serverAddress;
		private string	_serverName;
		private IList	_traceRouteTimings = new ArrayList();

		/// <summary>
		/// Gets or sets a `Boolean` that indicates whether or not the
		/// traceroute destination has been reached in the current path of
		/// hop results.
		/// </summary>
		public bool DestinationReached
		{
			get { return _destinationReached; }
			set { _destinationReached = value; }
		}

		/// <summary>
		/// Gets or sets the 1-based hop number.
		/// </summary>
		public int HopNumber
		{
			get { return _hopNumber; }
			set { _hopNumber = value; }
		}

		/// <summary>
		/// Gets or sets the query hop's server address. Typically this
		/// address is in dotted-string format, where the server name is
		/// within the <see cref="ServerName"/> property.
		/// </summary>
		public string ServerAddress
		{
			get { return _serverAddress; }
			set { _serverAddress = value; }
		}

		/// <summary>
		/// Gets or sets the query hop's server name. The hop's IP address
		/// from the ICMP response is resolved to a host name by calling a DNS
		/// server before this property is populated.
		/// </summary>
		public string ServerName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}

		/// <summary>
		/// Gets a collection of traceroute timings. The number of timings is
		/// three, as defined within standard UNIX traceroute programs.
		/// </summary>
		public IList TraceRouteTimings
		{
			get { return _traceRouteTimings; }
		}

		/// <summary>
		/// Returns a `String` representation of the trace route hop.
		/// </summary>
		public override string ToString()
		{
			string server = _serverName;

			if (string.IsNullOrEmpty(server))
				server = _serverAddress;

			StringBuilder stringHop = new StringBuilder();
			stringHop.AppendFormat("Hop={0}, Server={1}", _hopNumber, server);

			foreach (TraceRouteTiming traceRouteTiming in _traceRouteTimings)
			{
				string stringTiming = traceRouteTiming.ToString();

				if (! string.IsNullOrEmpty(stringTiming))
					stringHop.AppendFormat(", {0}", stringTiming);
			}

			return stringHop.ToString();
		}
	}
}
