using System;

namespace VALRIVIA.Framework.Net.TraceRoute
{
	/// <summary>
	/// Contains the details of a single response time for a traceroute query.
	/// </summary>
	public class TraceRouteTiming
	{
		private bool _responseReceived;
		private int _responseTime;
		private int _responseTimeToLive;

		/// <summary>
		/// Gets or sets a `Boolean` value that indicates whether or not a
		/// response was received from the query. If this value is `True`,
		/// the <see cref="ResponseTime"/> and <see cref="ResponseTimeToLive"/>
		/// values are populated.
		/// </summary>
		public bool ResponseReceived
		{
			get { return _responseReceived; }
			set { _responseReceived = value; }
		}

		/// <summary>
		/// Gets or sets the number of milliseconds that were taken to receive
		/// a response from the query.
		/// </summary>
		public int ResponseTime
		{
			get { return _responseTime; }
			set { _responseTime = value; }
		}

		/// <summary>
		/// Gets or sets the time-to-live value found in the IP header of the
		/// received response.
		/// </summary>
		public int ResponseTimeToLive
		{
			get { return _responseTimeToLive; }
			set { _responseTimeToLive = value; }
		}

		/// <summary>
		/// Returns a `String` representation of the trace route timing.
		/// </summary>
		public override string ToString()
		{
			if (! _responseReceived)
				return string.Empty;

			return string.Format("Time={0}ms, TTL={1}ms", _responseTime, _responseTimeToLive);
		}
	}
}
