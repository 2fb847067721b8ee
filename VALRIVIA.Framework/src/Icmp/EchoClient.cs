using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Threading;

namespace VALRIVIA.Framework.Net.Icmp
{
	/// <summary>
	/// An ICMP api for sending echo requests and receiving echo responses
	/// </summary>
	public class EchoClient
	{
		private delegate EchoReplyMessage EchoCallback(EchoMessage echoMessage);

		int _identifier;
		int _receiveTimeout = 5000;
		int _sequenceNumber = 1;
		TimeSpan _responseTime;
		byte _responseTimeToLive;
		byte _timeToLive = 32;
		IPEndPoint _serverAddress;
		ISynchronizeInvoke _synchronizingObject;
		EchoCompletedEventHandler _echoCompleted;

		/// <summary>
		/// Creates a new instance of the EchoClient class
		/// </summary>
		/// <param name="serverAddress">The server to echo</param>
		public EchoClient(IPAddress serverAddress) :
			this(new IPEndPoint(serverAddress, 0))
		{
		}

		/// <summary>
		/// Creates a new instance of the EchoClient class
		/// </summary>
		/// <param name="serverAddress">The server to echo</param>
		public EchoClient(IPEndPoint serverAddress)
		{
			_serverAddress = serverAddress;
		}

		/// <summary>
		/// Creates a new instance of the EchoClient class
		/// </summary>
		/// <param name="serverAddress">The server to echo</param>
		public EchoClient(string serverAddress)
		{
			IPAddress address = null;

			try
			{
				address = IPAddress.Parse(serverAddress);
			}
			catch (FormatException)
			{
				// Text that is not an IP literal is resolved through DNS, and the first IPv4 address
				// returned is used, or the first address when none is IPv4.
				IPAddress[] addressList = Dns.GetHostEntry(serverAddress).AddressList;
				address = Array.Find(addressList, delegate(IPAddress a) { return a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork; }) ?? addressList[0];
			}

			_serverAddress = new IPEndPoint(address, 0);
			// Only this constructor sets a random identifier. The other constructors leave it at
			// zero.
			Identifier = EchoMessage.CreateRandomIdentifier();
		}

		/// <summary>
		/// Gets or sets the identifier of the echo request.
		/// </summary>
		public int Identifier
		{
			get { return _identifier; }
			set { _identifier = value; }
		}

		/// <summary>
		/// Gets or sets the receive timeout used in a synchronous Echo method.
		/// </summary>
		public int ReceiveTimeout
		{
			get { return _receiveTimeout; }
			set { _receiveTimeout = value; }
		}

		/// <summary>
		/// Gets the response time of the echo request and response
		/// </summary>
		public TimeSpan ResponseTime
		{
			get { return _responseTime; }
		}

		/// <summary>
		/// Gets the time to live of the echo response
		/// </summary>
		public byte ResponseTimeToLive
		{
			get { return _responseTimeToLive; }
		}

		/// <summary>
		/// Gets or sets the sequence number of the echo request
		/// </summary>
		public int SequenceNumber
		{
			get { return _sequenceNumber; }
			set { _sequenceNumber = value; }
		}

		/// <summary>
		/// Gets or sets the object to marshal the event handler calls on
		/// </summary>
		public ISynchronizeInvoke SynchronizingObject
		{
			get { return _synchronizingObject; }
			set { _synchronizingObject = value; }
		}

		/// <summary>
		/// Gets or sets the time-to-live of the echo request
		/// </summary>
		public byte TimeToLive
		{
			get { return _timeToLive; }
			set { _timeToLive = value; }
		}

		/// <summary>
		/// Ocurs when an asynchronous operation completes
		/// </summary>
		public event EchoCompletedEventHandler EchoCompleted
		{
			// A lock-free add: the combined delegate is retried until no concurrent add or remove
			// has changed the field in between.
			add
			{
				EchoCompletedEventHandler handler = _echoCompleted;

				EchoCompletedEventHandler compare, value_;

				do
				{
					compare = handler;
					value_ = (EchoCompletedEventHandler)Delegate.Combine(compare, value);
					handler = Interlocked.CompareExchange(ref _echoCompleted, value_, compare);
				} while (handler != compare);
			}

			remove
			{
				EchoCompletedEventHandler handler = _echoCompleted;

				EchoCompletedEventHandler compare, value_;

				do
				{
					compare = handler;
					value_ = (EchoCompletedEventHandler)Delegate.Remove(compare, value);
					handler = Interlocked.CompareExchange(ref _echoCompleted, value_, compare);
				} while (handler != compare);
			}
		}

		/// <summary>
		/// Begins an asynchronous echo operation
		/// </summary>
		/// <param name="echoMessage">The echo request message</param>
		/// <returns>The IAsyncResult that can be used to get the echo response</returns>
		public IAsyncResult BeginEcho(EchoMessage echoMessage)
		{
			return BeginEcho(echoMessage, null);
		}

		/// <summary>
		/// Begins an asynchronous echo operation
		/// </summary>
		/// <param name="echoMessage">The echo request message</param>
		/// <returns>The IAsyncResult that can be used to get the echo response</returns>
		/// <param name="state">A user supplied object that can be distinguish this operation from others</param>
		public IAsyncResult BeginEcho(EchoMessage echoMessage, object state)
		{
			return BeginEcho(echoMessage, state, AsyncCallback);
		}

		/// <summary>
		/// Begins an asynchronous echo operation
		/// </summary>
		/// <param name="echoMessage">The echo request message</param>
		/// <param name="state">A user supplied object that can be distinguish this operation from others</param>
		/// <param name="asyncCallback">The AsyncCallback that will recieve the result of this operation</param>
		/// <returns>The IAsyncResult that can be used to get the echo response</returns>
		public IAsyncResult BeginEcho(EchoMessage echoMessage, object state, AsyncCallback asyncCallback)
		{
			EchoCallback callback = new EchoCallback(Echo);
			// The synchronous Echo runs on a thread-pool thread through the delegate's
			// BeginInvoke.
			return callback.BeginInvoke(echoMessage, asyncCallback, state);
		}

		void AsyncCallback(IAsyncResult asyncResult)
		{
			OnEchoCompleted(asyncResult);
		}

		void OnEchoCompleted(IAsyncResult asyncResult)
		{
			// The handler is raised on the synchronizing object when one is set. Otherwise it runs
			// on the thread that finished the echo.
			if (_echoCompleted != null)
			{
				if (SynchronizingObject != null)
				{
					SynchronizingObject.BeginInvoke(_echoCompleted, new object[] { this, new EchoCompletedEventArgs(asyncResult) });
				}
				else
				{
					_echoCompleted(this, new EchoCompletedEventArgs(asyncResult));
				}
			}
		}

		/// <summary>
		/// Ends an asynchrous echo operation
		/// </summary>
		/// <param name="asyncResult">The IAsyncResult supplied by BeginEcho</param>
		/// <returns>The echo response message</returns>
		public EchoReplyMessage EndEcho(IAsyncResult asyncResult)
		{
			// The IAsyncResult must be the one BeginEcho returned. Its AsyncDelegate is cast back
			// to the echo delegate. EndInvoke rethrows any IcmpException from Echo.
			EchoCallback callback = (EchoCallback)((System.Runtime.Remoting.Messaging.AsyncResult)asyncResult).AsyncDelegate;
			return callback.EndInvoke(asyncResult);
		}

		/// <summary>
		/// Echos an array of bytes to the server specified in the EchoClient constructor and waits for a response or a timeout
		/// </summary>
		/// <param name="echoData">The data to echo to the server</param>
		public void Echo(byte[] echoData)
		{
			// The number is incremented before sending, so the first request from a new client
			// uses 2.
			SequenceNumber++;

			EchoMessage echoRequest = new EchoMessage()
			{
				Identifier = Identifier,
				SequenceNumber = SequenceNumber,
				Data = echoData
			};

			Echo(echoRequest);
		}

		/// <summary>
		/// Echos an ICMP message to the server specified in the EchoClient constructor and waits for a response or a timeout
		/// </summary>
		/// <param name="echoMessage">The message to echo to the server</param>
		/// <returns>The response sent back from the host</returns>
		public EchoReplyMessage Echo(EchoMessage echoMessage)
		{
			EchoReplyMessage echoReply = null;

			try
			{
				// Each call opens its own IcmpClient, which is disposed when the call ends.
				using (IcmpClient client = new IcmpClient(_serverAddress))
				{
					IcmpMessage message = null;

					client.ReceiveTimeout = ReceiveTimeout;
					client.TimeToLive = TimeToLive;

					client.Send(echoMessage);

					// measure the time from the request until a correlated response or the receive timeout
					Stopwatch stopwatch = new Stopwatch();
					stopwatch.Start();

					// Messages that do not correlate are discarded. The timeout is only checked
					// after a Receive returns, so the wait can run past ReceiveTimeout.
					while (true)
					{
						message = client.Receive();

						if (echoMessage.IsReply(message))
						{
							break;
						}

						if (stopwatch.Elapsed.TotalMilliseconds >= ReceiveTimeout)
						{
							string messageTimeout = "No correlated echo reply was received within the timeout period";
							throw new IcmpException(messageTimeout);
						}
					}

					// An error message that correlates, such as destination unreachable, ends the
					// loop but is reported here as a failure.
					if (!(message is EchoReplyMessage))
					{
						string messageNotEchoReply = "Expected echo reply message but received " + message.GetType().ToString();
						throw new IcmpException(messageNotEchoReply);
					}

					// measure the time we got the response
					stopwatch.Stop();
					_responseTime = stopwatch.Elapsed;

					EchoReplyMessage echoReplyMessage = (EchoReplyMessage)message;
					_responseTimeToLive = echoReplyMessage.IpHeader.TimeToLive;
					echoReply = echoReplyMessage;
				}
			}
			catch (IcmpException)
			{
				throw;
			}
			catch (Exception exc)
			{
				// Every other failure is wrapped, so callers only need to catch IcmpException.
				throw new IcmpException(exc.Message, exc);
			}

			return echoReply;
		}
	}
}
