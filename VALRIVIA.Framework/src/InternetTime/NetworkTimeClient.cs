using System;
using System.Net.Sockets;
using System.Net;

namespace VALRIVIA.Framework.Net.InternetTime
{
	/// <summary>
	/// This class provides the functionality to query an Internet 
	/// time server using the NTP protocol.
	/// </summary>
	/// <remarks>
	/// <para>
	/// When the asynchronous operation initiated by calling
	/// <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/> is complete, an event of type
	/// <see cref="E:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.GetTimeCompleted"/>
	/// is raised and the method
	/// <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/>
	/// is called.  <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/>
	/// blocks execution until the operation is complete.  
	/// </para>
	/// <para>
	/// Multiple simultaneous calls to any of the <strong>GetTime</strong> methods
	/// are not supported. To perform more than one call operation at a time,
	/// create multiple instances of the given UDP client class.
	/// </para>
	/// <para>
	/// Methods of this class can raise an
	/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.InternetTimeException"/>.
	/// For more details, see the descriptions of the various overloads of the
	/// <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/>,
	/// <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.EndGetTime(System.IAsyncResult)"/> 
	/// and <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.GetTime"/> methods.
	/// </para>
	/// </remarks>
	public class NetworkTimeClient: AbstructInternetTime
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.NetworkTimeClient"/> class.
		/// </summary>
		/// <param name="serverAddress">
		///		The host name or IP address of the server you wish to connect to.
		/// </param>
		public NetworkTimeClient(string serverAddress) 
			: base(serverAddress)
		{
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
		protected override int ServerPort
		{
			// Well-known NTP port.
			get { return 123; }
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
		/// <exception cref="T:VALRIVIA.Framework.Net.InternetTime.InternetTimeException">
		///		<para>
		///			An error occurs while sending the request or reading the
		///			response.  
		///		</para>
		/// </exception>
		public override DateTime GetTime()
		{
			// NTPMessage is the data structure that represents the NTP message
			// NTPMessage knows how to serialize itself from an array of bytes 
			// (NTPMessage()) and also how to serialize itself into an array of bytes (ToByteArray()).


			try
			{
				// IPv4 UDP only, the same as the other clients.
				using (Socket s = new Socket(
					AddressFamily.InterNetwork,
					SocketType.Dgram,
					ProtocolType.Udp))
				{
					IPAddress ipAddress = null;
					try
					{
						ipAddress = IPAddress.Parse(Server);
					}
					catch(FormatException)
					{
						// when the input is not parseable, call GetHostEntry
						// when an IP address fails to parse.
						ipAddress = Array.Find(Dns.GetHostEntry(Server).AddressList,
							delegate(IPAddress a) { return a.AddressFamily == AddressFamily.InterNetwork; });
					}

					// Bounds the wait for the 48-byte reply; expiry throws SocketException, which
					// is wrapped as InternetTimeException.
					s.SetSocketOption(
						SocketOptionLevel.Socket,
						SocketOptionName.ReceiveTimeout,
						Timeout);

					// Fixes the peer so that replies from other addresses are dropped.
					s.Connect(ipAddress,ServerPort);

					//
					// initialize an NTPMessage
					//
					NTPMessage timeMessage = new NTPMessage();
		
					// get the current Computer-Clock time in UTC 
					// set the transmit timestamp in timeMessage to this time
					timeMessage.TransmitTimestamp = 
						NTPMessage.Convert(DateTime.UtcNow);

					// convert the NTPMessage obj into an array of bytes
					// for transmission
					byte[] sendBytes = timeMessage.ToByteArray();

					//
					// send the bytes
					//
					s.Send(sendBytes, sendBytes.Length, SocketFlags.None);
          
					//
					// set up a receive buffer and 
					// receive the response
					//
					sendBytes = new byte[48];

					// The 48-byte buffer matches NTPMessageLength. A larger datagram does not fit,
					// which makes Receive throw.
					int bytesReceived = s.Receive(
						sendBytes, 
						sendBytes.Length, 
						SocketFlags.None);

					// check to make sure you got a message of the right size
					if (bytesReceived < 48)
						throw new ArgumentException("受信したバイト数が少なすぎます。受信バイト数 = " + bytesReceived);

					//
					// Recreate an NTPMessage object from the received bytes
					//
					timeMessage = new NTPMessage(sendBytes, bytesReceived);

					//
					// apply the clock offset to the current time
					//
					DateTime dateTime = NTPMessage.ConvertToDateTime(
						NTPMessage.Convert(DateTime.UtcNow) + 
						(ulong)timeMessage.CalculateLocalClockOffset());

					// The returned DateTime has DateTimeKind Unspecified, although its value is
					// UTC: local UTC now plus the computed offset.
					return dateTime;
				}
			}
			catch(InternetTimeException)
			{
				// Not wrapped a second time.
				throw;
			}
			catch(Exception err)
			{
				// DNS, socket, timeout and size-check failures all reach the caller as
				// InternetTimeException.
				throw new InternetTimeException(err.Message, err);
			}
		}
		#endregion
	}
}
