using System;
using System.Net.Sockets;
using System.Net;
using System.Text;

namespace VALRIVIA.Framework.Net.InternetTime
{
	/// <summary>
	/// This class provides the functionality to query an Internet 
	/// time server using the DAYTIME protocol described in RFC-867.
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
	public class DaytimeClient: AbstructInternetTime
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.DaytimeClient"/> class.
		/// </summary>
		/// <param name="serverAddress">
		/// The host name or IP address of the Internet time server you
		/// wish to connect to.
		/// </param>
		public DaytimeClient(string serverAddress)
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
			// Well-known DAYTIME port.
			get { return 13; }
		}

		#endregion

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
		///			<para>
		///				An error occurs while sending the request or reading the
		///				response.
		///			</para>
		///		</para>
		/// </exception>
		public override DateTime GetTime()
		{
			//
			// The time service works very simply.  You send it an 
			// empty packet and it replies with a packet that 
			// has the time.  The time is a string of ASCII chars.
			//
			try
			{
				// Uses IPv4 UDP. Hosts that resolve only to IPv6 addresses fail at Connect and
				// surface as InternetTimeException.
				using ( Socket s = new Socket(
					AddressFamily.InterNetwork, 
					SocketType.Dgram, 
					ProtocolType.Udp))
				{
					IPAddress ipAddress = null;
					try
					{
						// Literal addresses are used directly, which avoids a DNS round trip.
						ipAddress = IPAddress.Parse(Server);
					}
					catch(FormatException)
					{
						// when the input is not parseable, call GetHostEntry
						// when an IP address fails to parse.
						ipAddress = Array.Find(Dns.GetHostEntry(Server).AddressList,
							a => a.AddressFamily == AddressFamily.InterNetwork);
					}

					// Without this timeout, Receive would block indefinitely when the server never
					// answers a UDP datagram.
					s.SetSocketOption(
						SocketOptionLevel.Socket,
						SocketOptionName.ReceiveTimeout,
						this.Timeout);

					// Connect on a UDP socket only fixes the default peer, so Send and Receive
					// need no endpoint and datagrams from other sources are filtered out.
					s.Connect(ipAddress,ServerPort);
					// One 256-byte buffer is used both as the outgoing payload and as the receive
					// buffer. A longer reply is truncated, which makes Receive throw a
					// SocketException.
					byte[] sendBytes = new byte[256];
					// Sends a zero-length datagram. On DAYTIME over UDP, any datagram prompts the
					// server to reply.
					s.Send(sendBytes, 0, SocketFlags.None);
					// Receive blocks for at most Timeout milliseconds; when it times out it throws
					// SocketException, which is wrapped below.
					int bytesReceived = s.Receive(sendBytes, sendBytes.Length, 0);

					// An empty reply cannot be parsed. The ArgumentException raised here is caught
					// below and wrapped as InternetTimeException.
					if (bytesReceived <=0)
						throw new ArgumentException("受信したバイト数が少なすぎます。受信バイト数 = " + bytesReceived);

					// Only the bytes actually received are decoded, so leftover zero bytes in the
					// buffer do not reach the parser.
					string timeStr =
						new ASCIIEncoding().GetString(
						sendBytes, 0, bytesReceived);

					// DAYTIME text has no fixed format. Parsing uses the current culture, and any
					// reply it does not recognise throws FormatException, which becomes
					// InternetTimeException.
					DateTime time = DateTime.Parse(timeStr);

					return time;
				}
			}
			catch(InternetTimeException)
			{
				// Rethrown unchanged so it is not wrapped a second time.
				throw;
			}
			catch(Exception err)
			{
				// Every other failure, including DNS, socket, timeout and parse errors, reaches
				// the caller as InternetTimeException with the original error as InnerException.
				throw new InternetTimeException(err.Message, err);
			}
		}
	}
}
