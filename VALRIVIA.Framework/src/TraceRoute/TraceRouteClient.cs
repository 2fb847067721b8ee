/*
 * Runs a traceroute by sending ICMP echo requests with time-to-live values that grow by one per
 * hop, either synchronously through TraceRoute or on a worker through BeginTraceRoute and
 * EndTraceRoute. For each hop, MeasureRouteTimings sends three probes. Each probe is a send
 * followed by a wait for a correlated reply, and each becomes a TraceRouteTiming. The first
 * responding address names the hop and may be resolved through DNS. Timing and hop events fire
 * while the trace runs, and a completion event fires at the end when the default callback is used.
 * SynchronizingObject marshals any of these events with BeginInvoke, which does not wait for the
 * handlers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;

using VALRIVIA.Framework.Net.Icmp;

namespace VALRIVIA.Framework.Net.TraceRoute
{
	/// <summary>
	/// Provides a client for determining the router path that an IP packet
	/// will traverse from the client to a target system.
	/// </summary>
	public class TraceRouteClient
	{
		/// <summary>
		/// Payload placed on the echo request that every probe of a trace sends.
		/// </summary>
		private static readonly byte[]	_echoData;

		/// <summary>
		/// Upper bound of the hop loop, 100 by default. Convert.ToByte throws OverflowException
		/// once a hop number above 255 is reached.
		/// </summary>
		public int MaximumHops
		{
			get { return _maximumHops; }
			set { _maximumHops = value; }
		}

		/// <summary>
		/// Milliseconds, 5000 by default. It is given to the IcmpClient and also bounds how long
		/// ReceiveCorrelatedResponse keeps discarding messages that do not match.
		/// </summary>
		public int ReceiveTimeout
		{
			get { return _receiveTimeout; }
			set { _receiveTimeout = value; }
		}

		/// <summary>
		/// When false, ServerName is filled with the dotted address string and no DNS lookup is
		/// made.
		/// </summary>
		public bool ResolveAddresses
		{
			get { return _resolveAddresses; }
			set { _resolveAddresses = value; }
		}

		/// <summary>
		/// Gets or sets an object that is used to marshal the event-handler
		/// calls issued as a result of a lookup operation is completed.
		/// </summary>
		public ISynchronizeInvoke SynchronizingObject
		{
			get { return _synchronizingObject; }
			set { _synchronizingObject = value; }
		}

		private ISynchronizeInvoke _synchronizingObject;
		private TraceRouteCompletedEventHandler _traceRouteCompleted;
		private TraceRouteHopCompletedEventHandler _traceRouteHopCompleted;
		private TraceRouteTimingCompletedEventHandler _traceRouteTimingCompleted;
		private int _maximumHops = 100;
		private int _receiveTimeout = 5000;	// 5000 milliseconds
		private bool _resolveAddresses = true;

		static TraceRouteClient()
		{}

	    public TraceRouteClient()
		{}

        public event TraceRouteCompletedEventHandler TraceRouteCompleted
		{
			add		{ _traceRouteCompleted += value; }
			remove	{ _traceRouteCompleted -= value; }
		}

		public event TraceRouteHopCompletedEventHandler TraceRouteHopCompleted
		{
			add		{ _traceRouteHopCompleted += value; }
			remove	{ _traceRouteHopCompleted -= value; }
		}

		public event TraceRouteTimingCompletedEventHandler TraceRouteTimingCompleted
		{
			add		{ _traceRouteTimingCompleted += value; }
			remove	{ _traceRouteTimingCompleted -= value; }
		}

		public IAsyncResult BeginTraceRoute(string serverAddress)
		{
			return BeginTraceRoute(serverAddress, null);
		}

		/// <summary>
		/// Uses OnTraceRouteCompleted as the callback, so TraceRouteCompleted is raised only
		/// through these two overloads.
		/// </summary>
		public IAsyncResult BeginTraceRoute(string serverAddress, object state)
		{
			return BeginTraceRoute(serverAddress, state, OnTraceRouteCompleted);
		}

        /// <summary>
        /// Runs TraceRoute on a thread-pool thread through delegate BeginInvoke. A caller-supplied
        /// callback replaces the completion event.
        /// </summary>
        public IAsyncResult BeginTraceRoute(string serverAddress, object state, AsyncCallback callback)
		{
            TraceRouteDelegate asyncDelegate = new TraceRouteDelegate(this.TraceRoute);

			return asyncDelegate.BeginInvoke(serverAddress, callback, state);
		}

        /// <summary>
        /// Runs on the worker thread. Handlers receive the IAsyncResult and must pass it to
        /// EndTraceRoute to get the hop list.
        /// </summary>
        private void OnTraceRouteCompleted(IAsyncResult ar)
		{
			if (_traceRouteCompleted != null)
			{
				if (_synchronizingObject != null)
                    _synchronizingObject.BeginInvoke(_traceRouteCompleted, new object[] { this, new TraceRouteCompletedEventArgs(ar) });
				else
                    _traceRouteCompleted(this, new TraceRouteCompletedEventArgs(ar));
			}
		}

		private void OnTraceRouteHopCompleted(TraceRouteHop traceRouteHop)
		{
			if (_traceRouteHopCompleted != null)
			{
				if (_synchronizingObject != null)
					_synchronizingObject.BeginInvoke(_traceRouteHopCompleted, new object[] {this, new TraceRouteHopCompletedEventArgs(traceRouteHop)});
				else
					_traceRouteHopCompleted(this, new TraceRouteHopCompletedEventArgs(traceRouteHop));
			}
		}

		private void OnTraceRouteTimingCompleted(TraceRouteHop traceRouteHop, TraceRouteTiming traceRouteTiming)
		{
			if (_traceRouteTimingCompleted != null)
			{
				if (_synchronizingObject != null)
					_synchronizingObject.BeginInvoke(_traceRouteTimingCompleted, new object[] {this, new TraceRouteTimingCompletedEventArgs(traceRouteHop, traceRouteTiming)});
				else
					_traceRouteTimingCompleted(this, new TraceRouteTimingCompletedEventArgs(traceRouteHop, traceRouteTiming));
			}
		}

		/// <summary>
		/// Works only with an IAsyncResult returned by BeginTraceRoute, because the cast recovers
		/// the delegate from it. EndInvoke blocks until the trace ends and rethrows any exception
		/// it raised.
		/// </summary>
		public IList EndTraceRoute(IAsyncResult ar)
		{
            TraceRouteDelegate asyncDelegate = (TraceRouteDelegate) ((System.Runtime.Remoting.Messaging.AsyncResult) ar).AsyncDelegate;

			return asyncDelegate.EndInvoke(ar);
		}

		/// <summary>
		/// Performs a traceroute to the supplied address.
		/// </summary>
		public IList TraceRoute(string serverAddress)
		{
			// Holds hops in order; its count is the number of TTL values tried.
			IList traceRouteHops = new ArrayList();

			// For various lengths of testing, create an IcmpClient for this
			// connectionless client.
			using (IcmpClient icmpClient = new IcmpClient(serverAddress))
			{
				icmpClient.ReceiveTimeout = ReceiveTimeout;

				// Set the sequence number to 0 first
				EchoMessage echoMessage = new EchoMessage();
				// Each send increments this first, so the first probe carries sequence 1. One
				// message object is shared by every hop of the trace.
				echoMessage.SequenceNumber = 0;
				echoMessage.Data = _echoData;

				// Start out with a TTL of 1
				bool destinationReached = false;

				// Stops after the hop that got an echo reply. For example, a target three hops
				// away gives TTLs 1, 2 and 3 and a list of three hops.
				for (int hopNumber=1; hopNumber <= MaximumHops && (! destinationReached); hopNumber++)
				{
					icmpClient.TimeToLive = Convert.ToByte(hopNumber);

					TraceRouteHop traceRouteHop = new TraceRouteHop();
					traceRouteHop.HopNumber = hopNumber;

					MeasureRouteTimings(icmpClient, echoMessage, traceRouteHop, out destinationReached);

					traceRouteHops.Add(traceRouteHop);

					// Raised after the hop's three timing events and after the hop is added to the
					// list.
					OnTraceRouteHopCompleted(traceRouteHop);
				}
			}

			return traceRouteHops;
		}

		private TraceRouteTiming CreateTraceRouteTiming(IcmpMessage responseMessage, TimeSpan elapsedTime)
		{
			TraceRouteTiming traceRouteTiming = new TraceRouteTiming();
			traceRouteTiming.ResponseReceived = (responseMessage != null);

			if (responseMessage != null)
			{
				// Rounded to whole milliseconds; Convert.ToInt32 rounds ties to even, so 12.5 ms
				// becomes 12.
				traceRouteTiming.ResponseTime = Convert.ToInt32(elapsedTime.TotalMilliseconds);
				traceRouteTiming.ResponseTimeToLive = responseMessage.IpHeader.TimeToLive;
			}

			return traceRouteTiming;
		}

		private void MeasureRouteTimings(IcmpClient icmpClient, EchoMessage echoMessage, TraceRouteHop traceRouteHop, out bool destinationReached)
		{
			destinationReached = false;

			Stopwatch stopwatch = new Stopwatch();

			// Three probes per hop. A failed send or an unmatched wait still records a timing,
			// with ResponseReceived false.
			for (int i=1; i <= 3; i++)
			{
				stopwatch.Reset();
				stopwatch.Start();

				IcmpMessage responseMessage = null;

				if (SendEchoMessage(icmpClient, echoMessage))
					responseMessage = ReceiveCorrelatedResponse(icmpClient, echoMessage);

				// The stopped time covers the send and the whole correlation wait, including
				// discarded messages. The DNS lookup in UpdateServerAddress comes later and is not
				// counted.
				stopwatch.Stop();

				TimeSpan elapsedTime = stopwatch.Elapsed;

				if (elapsedTime < TimeSpan.Zero)
					elapsedTime = TimeSpan.Zero;

				TraceRouteTiming traceRouteTiming = CreateTraceRouteTiming(responseMessage, elapsedTime);

				if (responseMessage != null)
				{
					// Only the first responding source address of the hop is kept.
					UpdateServerAddress(traceRouteHop, responseMessage.IpHeader.SourceAddress);

					if (responseMessage is EchoReplyMessage)
						destinationReached = true;
				}

				// Never reset to false inside the loop, so once one probe gets an echo reply, the
				// hop stays marked as reached.
				traceRouteHop.DestinationReached = destinationReached;
				traceRouteHop.TraceRouteTimings.Add(traceRouteTiming);

				OnTraceRouteTimingCompleted(traceRouteHop, traceRouteTiming);
			}
		}

		private IcmpMessage ReceiveCorrelatedResponse(IcmpClient icmpClient, IcmpMessage echoMessage)
		{
			try
			{
				TimeSpan elapsedTime = new TimeSpan();
				DateTime startTime = DateTime.Now;

				do
				{
					// Receive a message and return it if it successfully
					// correlates.
					IcmpMessage responseMessage = icmpClient.Receive();

					// Messages that are not a reply to this request are dropped and the wait goes
					// on.
					if (echoMessage.IsReply(responseMessage))
						return responseMessage;

					// The deadline is checked only after each Receive returns, so the loop can run
					// past ReceiveTimeout by up to one Receive call.
					elapsedTime = DateTime.Now - startTime;
				}
				while (elapsedTime.TotalMilliseconds < ReceiveTimeout);
			}
			catch (IcmpException)
			{
			}

			// Reached on an IcmpException or when the deadline passes without a match.
			return null;
		}

		private void ResolveServerName(TraceRouteHop traceRouteHop)
		{
			// Runs only once per hop and only after an address is known.
			if (traceRouteHop.ServerName == null && traceRouteHop.ServerAddress != null)
			{
				if (ResolveAddresses)
				{
					try
					{
						traceRouteHop.ServerName = Dns.GetHostEntry(traceRouteHop.ServerAddress).HostName;
					}
					catch (Exception)
					{
						// Any lookup failure falls back to the address string, so the trace is
						// never stopped by DNS.
						traceRouteHop.ServerName = traceRouteHop.ServerAddress;
					}
				}
				else
				{
					traceRouteHop.ServerName = traceRouteHop.ServerAddress;
				}
			}
		}

		private bool SendEchoMessage(IcmpClient icmpClient, EchoMessage echoMessage)
		{
			// Increment the sequence number to track timings
			echoMessage.IncrementSequenceNumber();

			try
			{
				// A send failure makes this probe count as unanswered instead of ending the trace.
				icmpClient.Send(echoMessage);
			}
			catch (IcmpException)
			{
				return false;
			}

			return true;
		}

		private void UpdateServerAddress(TraceRouteHop traceRouteHop, long serverAddress)
		{
			if (traceRouteHop.ServerAddress == null)
			{
				// Reuse the IPEndPoint class to do the smart IP address
				// string conversion.
				IPEndPoint endPoint = new IPEndPoint(serverAddress, 0);
				traceRouteHop.ServerAddress = endPoint.Address.ToString();

				ResolveServerName(traceRouteHop);
			}
		}

		/// <summary>
		/// Matches TraceRoute so BeginInvoke and EndInvoke carry its string argument and IList
		/// result.
		/// </summary>
		private delegate IList TraceRouteDelegate(string serverAddress);
	}
}
