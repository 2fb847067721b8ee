using System;
using System.ComponentModel;

namespace VALRIVIA.Framework.Net.InternetTime
{
	/// <summary>
	/// This class provides base services for performing the work of getting
	/// the time from Internet time servers.  Also see
	/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.TimeClient"/> and
	/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.DaytimeClient"/>.
	/// <para>
	/// Methods of this class can raise an
	/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.InternetTimeException"/>.
	/// For more details, see the descriptions of the various overloads of the
	/// <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/>,
	/// <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/> 
	/// and <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.GetTime"/> methods.
	/// </para>
	/// </summary>
	public abstract class AbstructInternetTime
	{
		#region Fields

		/// <summary>
		/// Host name or IP address given to the constructor; each GetTime first tries to parse it
		/// as an IP address and only falls back to a DNS lookup when parsing fails.
		/// </summary>
		private string _server = String.Empty;
		/// <summary>
		/// Receive timeout in milliseconds, passed straight to the socket's ReceiveTimeout option,
		/// so 5000 waits five seconds for a reply. The value is not validated here.
		/// </summary>
		private int _timeout = 5000;

		/// <summary>
		/// When set, completion handlers are posted through this object; when null they run on the
		/// worker thread that finished the request.
		/// </summary>
		private ISynchronizeInvoke _synchronizingObject;

		/// <summary>
		/// Backing delegate for GetTimeCompleted. It is read only by OnGetTimeCompleted, which is
		/// wired in only by the one-argument BeginGetTime overload.
		/// </summary>
		private GetTimeCompletedEventHandler _getTimeCompleted;

		#endregion

		#region Events

		/// <summary>
		/// Raised when the operation initiated by calling the
		/// <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/> method is complete.
		/// </summary>
		public event GetTimeCompletedEventHandler GetTimeCompleted
		{
			// Plain multicast add and remove with no locking. Subscribing while a completion is
			// being raised on another thread is not synchronised.
			add { _getTimeCompleted += value; }
			remove { _getTimeCompleted -= value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime"/> class.
		/// </summary>
		/// <param name="hostNameOrAddress">
		///		The host name or IP address of the server you wish to connect to.
		/// </param>
		public AbstructInternetTime(string hostNameOrAddress)
		{
			// Stored unchanged; a null or empty value only fails later, when GetTime parses it or
			// resolves it.
			_server = hostNameOrAddress;
		}

		#endregion

		#region Properties

		/// <summary>
		///		Gets the port used by the Internet time server.  This property
		///		is <see langword="abstract"/> and must be implemented by the
		///		derived class.
		/// </summary>
		/// <value>
		///		The type is <see langword="int"/>.
		///		<para>
		///			The port used by the Internet time server.
		///		</para>
		/// </value>
		protected abstract int ServerPort
		{
			// Each derived class returns the fixed well-known port of its protocol: 13 for
			// DAYTIME, 37 for TIME and 123 for NTP.
			get;
		}

		/// <summary>
		///		Gets the host name or IP address of the server being connected
		///		to.
		/// </summary>
		/// <value>
		///		The type is <see langword="string"/>.
		///		<para>
		///			The host name or IP address of the server being connected to.
		///		</para>
		/// </value>
		protected string Server
		{
			get { return _server; }
		}

		/// <summary>
		/// Gets or sets the number of milliseconds to wait before the a
		/// request times out.  Setting this property to <b>5000</b> (5 seconds)
		/// results in a connection timeout after 5 seconds.  The four second
		/// default specified in the SNTP RFC is excessive in most situations.
		/// </summary>
		/// <value>
		///		The type is <see langword="int"/>.
		///		<para>
		///		The number of milliseconds wait before the a request times out.
		///		</para>
		/// </value>
		public int Timeout
		{
			// Read once per GetTime call, so a change affects only requests that start afterwards.
			get { return _timeout; }
			set { _timeout = value; }
		}

		/// <summary>
		/// Gets or sets the object used to marshal the event handler
		/// calls issued when asynchronous operations are completed.
		/// </summary>
		/// <value>
		///		The type is <see cref="T:System.ComponentModel.ISynchronizeInvoke"/>.
		///		<para>
		///		The object used to marshal the event handler calls issued when
		///		asynchronous operations are completed.
		/// 	</para>
		/// </value>
		public ISynchronizeInvoke SynchronizingObject
		{
			// The same object is used for every completion; it is captured at callback time, not
			// when BeginGetTime was called.
			get { return _synchronizingObject; }
			set { _synchronizingObject = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Gets the time from the Internet time server.
		/// </summary>
		/// <returns>
		///		<para>
		///		The current date and time as reported by the Internet time server.
		///		</para>
		/// </returns>
		/// <exception cref="T:InternetTimeException">
		///		<para>
		///			<para>
		///				An error occurs while sending the request or reading the
		///				response.  The derived object class <see langword="abstract"/>
		///				and must be implemented by the derived class.
		///			</para>
		///		</para>
		/// </exception>
		public abstract DateTime GetTime();

		// For asynchronous invokation
		private delegate DateTime GetTimeDelegate();

		/// <summary>
		///		Sends an asynchronous request for time updates from the the
		///		Internet time server.
		/// </summary>
		/// <returns>
		///		An object that implements
		///		<see cref="T:System.IAsyncResult"/>.
		/// </returns>
		/// <remarks>
		///		<para>
		///			When the asynchronous operation initiated by calling
		///			<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/> is complete, an event of type
		///			<see cref="E:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.GetTimeCompleted"/>
		///			is raised and the method
		///			<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/>
		///			is called.  <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/>
		///			blocks execution until the operation is complete.  
		///		</para>
		///		<para>
		///			Multiple simultaneous calls to any of the <strong>GetTime</strong> methods
		///			are not supported. To perform more than one call operation at a time,
		///			create multiple instances of the given UDP client class.
		///		</para>
		/// </remarks>
		public IAsyncResult BeginGetTime()
		{
			// Passes a null state, so event handlers see a null AsyncState on the IAsyncResult.
			return this.BeginGetTime(null);
		}

		/// <summary>
		///		Sends an asynchronous request for time updates from the the
		///		Internet time server.
		/// </summary>
		/// <param name="state">
		///		A user-defined object that contains information  about the
		///		<strong>BeginGetTime</strong> operation.  This object is passed to the
		///		<see cref="E:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.GetTimeCompleted"/>
		///		event when the asynchronous operation initiated by
		///		<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/> is complete.
		/// </param>
		/// <returns>
		///		<para>
		///			An object that implements
		///			<see cref="T:System.IAsyncResult"/>
		///			that references the asynchronous operation initiated by calling
		///			<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/>.
		///		</para>
		/// </returns>
		/// <remarks>
		///		<para>
		///			When the asynchronous operation initiated by calling
		///			<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/> is complete, an event of type
		///			<see cref="E:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.GetTimeCompleted"/>
		///			is raised and the method
		///			<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/>
		///			is called.  <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/>
		///			blocks execution until the operation is complete.  
		///		</para>
		///		<para>
		///			Multiple simultaneous calls to any of the <strong>GetTime</strong> methods
		///			are not supported. To perform more than one call operation at a time,
		///			create multiple instances of the given UDP client class.
		///		</para>
		/// </remarks>
		public IAsyncResult BeginGetTime(object state)
		{
			// Routes completion through OnGetTimeCompleted, which raises GetTimeCompleted. Callers
			// who pass their own callback through the two-argument overload get no event.
			return this.BeginGetTime(state, new AsyncCallback(OnGetTimeCompleted));
		}

		/// <summary>
		///		Sends an asynchronous request for time updates from the the
		///		Internet time server.
		/// </summary>
		/// <param name="state">
		///		A user-defined object that contains information  about the
		///		<strong>BeginGetTime</strong> operation.  This object is passed to the
		///		<see cref="E:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.GetTimeCompleted"/>
		///		event when the asynchronous operation initiated by
		///		<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/>
		///		is complete.
		/// </param>
		/// <param name="callback">
		///		An <see cref="T:System.AsyncCallback"/> delegate that references the callback
		///		method to invoke when the asynchronous operation is complete. 
		/// </param>
		/// <returns>
		///		<para>
		///			An object that implements
		///			<see cref="T:System.IAsyncResult"/>
		///			that references the asynchronous operation initiated by calling
		///			<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/>.
		///		</para>
		/// </returns>
		/// <remarks>
		///		<para>
		///			When the asynchronous operation initiated by calling
		///			<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/> is complete, an event of type
		///			<see cref="E:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.GetTimeCompleted"/>
		///			is raised and the method
		///			<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/>
		///			is called.  <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/>
		///			blocks execution until the operation is complete.  
		///		</para>
		///		<para>
		///			Multiple simultaneous calls to any of the <strong>GetTime</strong> methods
		///			are not supported. To perform more than one call operation at a time,
		///			create multiple instances of the given UDP client class.
		///		</para>
		/// </remarks>
		public IAsyncResult BeginGetTime(object state, AsyncCallback callback)
		{
			// Delegate BeginInvoke runs GetTime on a thread-pool thread. This is supported on .NET
			// Framework only, which is the platform this library targets.
			AbstructInternetTime.GetTimeDelegate del = new GetTimeDelegate(GetTime);
			// The state and callback are attached to the returned IAsyncResult. EndGetTime must
			// receive this exact object.
			return del.BeginInvoke(callback, state);
		}

		/// <summary>
		/// Runs on the pool thread when GetTime finishes, whether it returned a value or threw. The
		/// result or exception is only observed when a handler calls EndGetTime with e.AsyncResult.
		/// </summary>
		private void OnGetTimeCompleted(IAsyncResult ar)
		{
			// With no subscribers the result is never collected, and any InternetTimeException
			// stays inside the IAsyncResult.
			if (_getTimeCompleted != null)
			{
				// BeginInvoke posts the handler and returns at once, so the worker thread does not
				// wait for the handler to finish.
				if (_synchronizingObject != null)
					_synchronizingObject.BeginInvoke(_getTimeCompleted, new object[] { this, new GetTimeCompletedEventArgs(ar) });
				else
					_getTimeCompleted(this, new GetTimeCompletedEventArgs(ar));
			}
		}

		/// <summary>
		///		Called when the request for time to the Internet time server
		///		is complete.
		/// </summary> 
		/// <param name="ar">
		///		An <see cref="T:System.IAsyncResult"/> object that was returned when the
		///		corresponding asynchronous operation was started. 
		/// </param>
		/// <returns>
		///		The current date and time as reported by the Internet time server.
		/// </returns>
		/// <remarks>
		///		<para>
		///			When the asynchronous operation initiated by calling
		///			<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/> is complete, an event of type
		///			<see cref="E:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.GetTimeCompleted"/>
		///			is raised and the method
		///			<see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/>
		///			is called.  <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/>
		///			blocks execution until the operation is complete.  
		///		</para>
		/// </remarks>
		public DateTime EndGetTime(IAsyncResult ar)
		{
			// This cast only succeeds for an IAsyncResult produced by BeginGetTime. Any other
			// implementation throws InvalidCastException here.
			GetTimeDelegate del = (GetTimeDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			// Blocks until GetTime completes, then returns its value or rethrows the exception it
			// raised, for example InternetTimeException.
			return del.EndInvoke(ar);
		}

		#endregion
	}
}
