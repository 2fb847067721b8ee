using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace VALRIVIA.Framework.Net
{
	/// <summary>
	/// rlogin client. Plain Connect is blocked; Login connects and performs the handshake.
	/// </summary>
	public class Rlogin : Tcp
	{
		private System.Drawing.Size _displayCharacters;
		private System.Drawing.Size _displayPixels;
		private string _terminalTypeSpeed;
		private ISynchronizeInvoke _synchronizingObject = null;

		public System.Drawing.Size DisplayCharacters
		{
			get { return _displayCharacters; }
			set { _displayCharacters = value; }
		}

		public System.Drawing.Size DisplayPixels
		{
			get { return _displayPixels; }
			set { _displayPixels = value; }
		}
		
		public string TerminalTypeSpeed
		{
			get { return _terminalTypeSpeed; }
			set { _terminalTypeSpeed = value; }
		}

		public ISynchronizeInvoke SynchronizingObject
		{
			get { return _synchronizingObject; }
			set { _synchronizingObject = value; }
		}

		public new event EndLoginEventHandler EndLogin;

		public Rlogin()
		{
			_displayCharacters = new System.Drawing.Size(72, 24);
			_displayPixels = new System.Drawing.Size(640, 480);
			// Sent as the terminal type/speed field of the handshake.
			_terminalTypeSpeed = "vt320/19200";
		}

		public new IAsyncResult BeginConnect(string server, int serverPort, string client, int clientPortMin, int clientPortMax, object state)
		{
			throw new System.InvalidOperationException();
		}

		public new void Connect(string server, int serverPort, string client, int clientPortMin, int clientPortMax)
		{
			throw new System.InvalidOperationException();
		}

		public delegate void EndLoginEventHandler(object sender, ExceptionEventArgs e);
		private delegate void LoginDelegate(string server, string username, string clientUsername, int serverPort);

		public IAsyncResult BeginLogin(string server, string username, object state)
		{
			return BeginLogin(server, username, string.Empty, state);
		}

		public IAsyncResult BeginLogin(string server, string username, string clientUsername, object state)
		{
			//Default port for the Remote Login (rlogin) UNIX command
			return BeginLogin(server, username, clientUsername, 513, state);
		}

		public IAsyncResult BeginLogin(string server, string username, string clientUsername, int serverPort, object state)
		{
			LoginDelegate login = new LoginDelegate(Login);
			return login.BeginInvoke(server, username, clientUsername, serverPort, AsyncCallbackLogin, state);
		}

		private void AsyncCallbackLogin(IAsyncResult ar)
		{
			LoginDelegate delg = (LoginDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Exception exception = null;
			try
			{
				delg.EndInvoke(ar);
			}
			catch (Exception ex)
			{
				exception = ex;
			}
			object state = ar.AsyncState;

			EndLoginEventHandler handler = EndLogin;
			if (handler != null)
			{
				ExceptionEventArgs args = new ExceptionEventArgs(state, exception);
				if (_synchronizingObject != null && _synchronizingObject.InvokeRequired)
				{
					_synchronizingObject.Invoke(handler, new object[] { this, args });
				}
				else
				{
					handler(this, args);
				}
			}
		}
		
		public void Login(string server)
		{
			Login(server, string.Empty);
		}

		public void Login(string server, string username)
		{
			Login(server, username, string.Empty);
		}

		public void Login(string server, string username, string clientUsername)
		{
			//Default port for the Remote Login (rlogin) UNIX command
			Login(server, username, clientUsername, 513);
		}

		public void Login(string server, string username, string clientUsername, int serverPort)
		{
			// AutoReceive is switched off so the handshake bytes are read here and not consumed
			// elsewhere. It is only restored on success, since an exception leaves it off.
			bool oldAutoReceive = AutoReceive;
			AutoReceive = false;

			//Connect from a port number between 512 and 1023
			base.Connect(server, serverPort, null, 512, 1023);

			// The handshake is: an empty first field, then the client user, the server user and
			// the terminal type/speed, each ended by 0x00.
			List<byte> data = new List<byte>();

			//Send the user name (optional)
			data.Add(0x00);
			data.AddRange(Encoding.GetBytes(clientUsername));
			data.Add(0x00);

			//Send the login name
			data.AddRange(Encoding.GetBytes(username));
			data.Add(0x00);

			//Send the transfer speed
			data.AddRange(Encoding.GetBytes(_terminalTypeSpeed));
			data.Add(0x00);
			Stream.Write(data.ToArray());

			byte[] buffer = new byte[1];
			// A zero-length read means the server closed before sending its status byte.
			if (Read(buffer, 0, 1, System.Net.Sockets.SocketFlags.None) == 0)
			{
				throw new ProtocolException();
			}
			if (buffer[0] == 0x01)
			{
				throw new ProtocolException(Receive().ToString());
			}

			data = new List<byte>();

			//Send window size initialization only when connecting from supported systems
			buffer[0] = 0x1f;
			// If the urgent byte is 0x80, the server asks for the window size. The reply is a
			// 12-byte record: the 0xff 0xff 's' 's' marker, then rows, columns, x pixels and y
			// pixels, each a big-endian 16-bit value. For example, 24 rows becomes 0x00 0x18.
			// The urgent byte comes some time after the status byte, or never; until it is there a
			// receive of urgent data fails, so it is tried for up to a second.
			int urgent = 0;
			for (int wait = 0; wait <= 1000; wait += 50)
			{
				try
				{
					urgent = Socket.Receive(buffer, 0, 1, System.Net.Sockets.SocketFlags.OutOfBand);
					break;
				}
				catch (System.Net.Sockets.SocketException)
				{
					System.Threading.Thread.Sleep(50);
				}
			}
			if (urgent == 1)
			{
				if (buffer[0] == 0x80)
				{
					data.AddRange(new byte[] { 0xff, 0xff, 0x73, 0x73 });
					// Convert.ToByte throws if a dimension is 65536 or more, because the high byte
					// then exceeds 255.
					data.Add(Convert.ToByte((_displayCharacters.Height >> 8)));
					data.Add(Convert.ToByte((_displayCharacters.Height) & 0xff));
					data.Add(Convert.ToByte((_displayCharacters.Width >> 8)));
					data.Add(Convert.ToByte((_displayCharacters.Width) & 0xff));
					data.Add(Convert.ToByte((_displayPixels.Width >> 8)));
					data.Add(Convert.ToByte((_displayPixels.Width) & 0xff));
					data.Add(Convert.ToByte((_displayPixels.Height >> 8)));
					data.Add(Convert.ToByte((_displayPixels.Height) & 0xff));
					Stream.Write(data.ToArray());
				}
			}

			AutoReceive = oldAutoReceive;
		}

		public string WaitFor(string prompt)
		{
			// Needs a receive timeout; with none, the loop could block forever waiting for the
			// prompt.
			if (ReceiveTimeout == 0) throw new System.InvalidOperationException();

			bool found = false;
			byte[] delimiter = Encoding.GetBytes(prompt);
			byte[] buffer = new byte[1024];
			System.IO.MemoryStream bytes = new System.IO.MemoryStream();
			while (!found)
			{
				// Reads up to 1024 at a time until the prompt is seen, and returns everything read
				// including the prompt, decoded once so that a multi-byte character that straddles
				// two reads stays whole.
				bytes.Write(buffer, 0, Stream.Read(buffer, delimiter, ref found));
			}
			return Encoding.GetString(bytes.ToArray());
		}
	}
}
