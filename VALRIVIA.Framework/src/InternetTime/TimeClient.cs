using System;
using System.Net.Sockets;
using System.Net;

namespace VALRIVIA.Framework.Net.InternetTime
{
	/// <summary>
	/// This class provides the functionality to query an Internet 
	/// time server using the TIME protocol described in RFC-868.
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
	public class TimeClient : AbstructInternetTime
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.TimeClient"/> class.
		/// </summary>
		/// <param name="serverAddress">
		/// The host name or IP address of the Internet time server you
		/// wish to connect to.
		/// </param>
		public TimeClient(string serverAddress) 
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
			// Well-known TIME port.
			get { return 37; }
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
			//
			// The time service works very simply.  You send it an 
			// empty packet and it replies with a packet that just
			// has the time.  The time is a 4-byte int.
			//
			// The whole transaction only takes 1 packet in either
			// direction so it's so much easier than NTP.
			//
			try
			{
				// IPv4 UDP only.
				using ( Socket s = new Socket(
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

					// Without the timeout, Receive would block forever on a silent server.
					s.SetSocketOption(
						SocketOptionLevel.Socket,
						SocketOptionName.ReceiveTimeout,
						this.Timeout);

					// Fixes the peer so that Receive accepts only its datagrams.
					s.Connect(ipAddress,ServerPort);
					// Four bytes, because a TIME reply is one 32-bit big-endian count of seconds
					// since 1900. Larger replies do not fit and make Receive throw.
					byte[] sendBytes = new byte[4];
					// Sends a zero-length datagram to prompt the reply.
					s.Send(sendBytes, 0, SocketFlags.None);
					// Times out after Timeout ms with SocketException.
					int bytesReceived = s.Receive(sendBytes, sendBytes.Length, 0);
					
					// Fewer than four bytes cannot form the seconds value.
					if (bytesReceived <4)
						throw new ArgumentException("受信したバイト数が少なすぎます。受信バイト数 = " + bytesReceived );

					//get seconds since Jan 1, 1900 
					Array.Reverse(sendBytes);
					// After the reversal, the big-endian bytes read correctly on a little-endian
					// host. The reversal is unconditional, so on a big-endian host the value would
					// come out scrambled.
					uint seconds = BitConverter.ToUInt32(sendBytes, 0);

					//
					// convert to 100-nanosecond ticks
					// this is what DateTime uses under the covers
					//
					DateTime time = 
						new DateTime(1900,1,1) + new TimeSpan((long)seconds*10000000);

					// Result is UTC, with DateTimeKind Unspecified. The 32-bit seconds count wraps
					// around in 2036.
					return time;
				}
			}
			catch(InternetTimeException)
			{
				throw;
			}
			catch(Exception err)
			{
				throw new InternetTimeException(err.Message, err);
			}
		}
		#endregion
	}
}
