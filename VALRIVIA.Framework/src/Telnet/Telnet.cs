/*
 * A Telnet client built on Tcp whose reads and writes pass through a TelnetStream. The constructor
 * wraps the base core stream in that TelnetStream and installs a SegmentedStream over it as the
 * base Stream, so the option collections and events exist before any connection is made. The
 * Binary, Echo, TerminalType and WindowSize properties edit the client and server option
 * collections, and SetOptions calls Refresh when connected. Connect resets the TelnetStream once
 * the link is up. Login connects on port 23, answers the user and password prompts, and collects
 * the text read up to the command prompt.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Collections;

namespace VALRIVIA.Framework.Net.Telnet
{
	public class Telnet : Tcp
	{
		private TelnetStream _stream = null;

		public OptionCollection ClientOptions
		{
			get { return _stream.ClientOptions; }
		}

		public OptionCollection ServerOptions
		{
			get { return _stream.ServerOptions; }
		}

		public OptionState Binary
		{
			// Reads only the server side, while the setter writes the same state to both
			// collections.
			get { return GetOptions(OptionCode.TransmitBinary, ServerOptions); }
			set
			{
				SetOptions(OptionCode.TransmitBinary, ServerOptions, value);
				SetOptions(OptionCode.TransmitBinary, _stream.ClientOptions, value);
			}
		}

		public OptionState Echo
		{
			get { return GetOptions(OptionCode.Echo, ServerOptions); }
			set { SetOptions(OptionCode.Echo, _stream.ServerOptions, value); }
		}

		public string TerminalType
		{
			get
			{
				Option op = _stream.ClientOptions[OptionCode.TerminalType];
				if (op == null) return "";
				// Byte 0 of the sub-option is the IS marker written by the setter, so the name
				// starts at index 1; "vt100" is stored as 00 76 74 31 30 30.
				return Encoding.GetString(op.SubOption, 1, op.SubOption.Length - 1);
			}
			set
			{
				Option op = _stream.ClientOptions[OptionCode.TerminalType];

				byte[] name = Encoding.GetBytes(value ?? string.Empty);
				byte[] buffer = new byte[name.Length + 1];
				Array.Copy(name, 0, buffer, 1, name.Length);
				buffer[0] = 0x00;	//IS

				// A null or empty value removes the option rather than storing a bare IS byte.
				if (!string.IsNullOrEmpty(value))
				{
					if (op == null)
					{
						_stream.ClientOptions.Add(new Option(OptionCode.TerminalType, buffer));
					}
					else
					{
						op.SubOption = buffer;
					}
				}
				else if (op != null)
				{
					_stream.ClientOptions.Remove(op);
				}
			}
		}

		public Size WindowSize
		{
			get
			{
				Option op = _stream.ClientOptions[OptionCode.WindowSize];
				if (op == null) return new Size(0, 0);
				// Each dimension is read from a single byte, matching the setter, which stores 80
				// by 24 as 00 50 00 18.
				return new Size((int)op.SubOption[1], (int)op.SubOption[3]);
			}
			set
			{
				Option op = _stream.ClientOptions[OptionCode.WindowSize];
				if (value.Height == 0 && value.Width == 0)
				{
					_stream.ClientOptions.Remove(op);
					return;
				}

				byte[] buffer = new byte[4];
				buffer[0] = 0x00;
				// Convert.ToByte throws OverflowException for a width or height outside 0 to 255.
				buffer[1] = Convert.ToByte(value.Width);
				buffer[2] = 0x00;
				buffer[3] = Convert.ToByte(value.Height);

				if (op == null)
				{
					_stream.ClientOptions.Add(new Option(OptionCode.WindowSize, buffer));
				}
				else
				{
					op.SubOption = buffer;
				}
			}
		}

		public event CommandEventHandler CommandReceived
		{
			add { _stream.CommandReceived += value; }
			remove { _stream.CommandReceived -= value; }
		}

		public event OptionEventHandler ClientOptionChanged
		{
			add { _stream.ClientOptionChanged += value; }
			remove { _stream.ClientOptionChanged -= value; }
		}

		public event OptionEventHandler ServerOptionChanged
		{
			add { _stream.ServerOptionChanged += value; }
			remove { _stream.ServerOptionChanged -= value; }
		}


		public Telnet()
		{
			// Stream.CoreStream is read from the base stream before base.Stream is replaced, so
			// the new SegmentedStream reads through a TelnetStream layered on the old core stream.
			_stream = new TelnetStream(Stream.CoreStream, Encoding);
			base.Stream = new SegmentedStream(_stream);
		}

		public IAsyncResult BeginConnect(string server)
		{
			return BeginConnect(server, 23);
		}

		public void Connect(string server)
		{
			Connect(server, 23);
		}

		public override void Connect(string server, int serverPort, string client, int clientPortMin, int clientPortMax)
		{
			base.Connect(server, serverPort, client, clientPortMin, clientPortMax);
			// Calls _stream.Reset only when the base connect left Connected true.
			ConnectedChangedEx(this, EventArgs.Empty);
		}

		public Segment Login(string server, string username, string password, string commandPrompt)
		{
			// Matching on "gin:" and "word:" accepts "login:", "Login:", "password:" and
			// "Password:" alike.
			return Login(server, username, "gin:", password, "word:", commandPrompt);
		}

		public Segment Login(string server, string username, string usernameWaitString, string password, string passwordWaitString, string commandPrompt)
		{
			// Login reads the stream itself through WaitFor and Read, so automatic receiving must
			// be off and ReceiveTimeout must be nonzero.
			if (AutoReceive || ReceiveTimeout == 0)
			{
				throw new System.InvalidOperationException();
			}

			string buffer = string.Empty;

			// Always uses port 23; the server argument is the only connection setting taken from
			// the caller.
			Connect(server, 23);

			if (!string.IsNullOrEmpty(username))
			{
				try
				{
					buffer = WaitFor(usernameWaitString);
				}
				catch (SocketException se)
				{
					// A SocketException with code 10060 is tolerated when data is waiting, and the
					// user name is sent anyway; any other socket error is rethrown.
					if (se.ErrorCode != 10060 || Stream.Available == 0) throw;
				}				
				Stream.Write(username + "\r\n");
			}

			if (!string.IsNullOrEmpty(password))
			{
				try
				{
					buffer += WaitFor(passwordWaitString);
				}
				catch (SocketException se)
				{
					if (se.ErrorCode != 10060 || Stream.Available == 0) throw;
				}
				Stream.Write(password + "\r\n");
			}

			try
			{
				if (!string.IsNullOrEmpty(commandPrompt))
				{
					buffer += WaitFor(commandPrompt);
				}
				else
				{
					// With no command prompt this loop ends only on an exception; code 10060 ends
					// it normally, and any data still available is read once more.
					while (true)
					{
						buffer += Stream.Read();
					}
				}
			}
			catch (SocketException se)
			{
				if (se.ErrorCode != 10060) throw;

				if (Stream.Available != 0)
				{
					buffer += Stream.Read();
				}
			}

			// The length is the byte count of the encoded buffer.
			byte[] data = Encoding.GetBytes(buffer);
			return new Segment(data, 0, data.Length, false, Encoding, System.Net.Sockets.SocketFlags.None);
		}

		public void Refresh()
		{
			_stream.Refresh();
		}

		public Segment SendCommand(Command command)
		{
			return _stream.SendCommand(command);
		}

		public void SendOption(Command command, OptionCode code)
		{
			_stream.SendOption(command, code);
		}

		public Segment SendSubOption(OptionCode code, byte[] subOption)
		{
			return _stream.SendSubOption(code, subOption);
		}

		public string WaitFor(string prompt)
		{
			return WaitFor(new string[] { prompt });
		}

		public string WaitFor(string[] prompts)
		{
			if (ReceiveTimeout == 0) throw new System.InvalidOperationException();

			ArrayList buffers = new ArrayList(prompts.Length);
			foreach(string prompt in prompts)
			{
				buffers.Add(Encoding.GetBytes(prompt));
			}
			
			bool found = false;
			System.IO.MemoryStream bytes = new System.IO.MemoryStream();
			byte[] newBuffer = new byte[1024];
			int length;
			int index;
			while (!found)
			{
				length = Stream.Read(newBuffer, buffers, 0, newBuffer.Length, ref found);
				for (index = 0; index <= length - 1; index++)
				{
					// NUL bytes become spaces (32), so the returned string contains no NUL
					// characters.
					if (newBuffer[index] == 0) newBuffer[index] = 32;
				}
				bytes.Write(newBuffer, 0, length);
			}
			// Decoded once, so that a multi-byte character that straddles two reads stays whole.
			return Encoding.GetString(bytes.ToArray());
		}

		private OptionState GetOptions(OptionCode code, OptionCollection collection)
		{
			Option option = collection[code];
			if (option == null) return OptionState.Off;
			return option.State;
		}

		private void SetOptions(OptionCode code, OptionCollection collection,  OptionState state)
		{
			// While disconnected, Off removes the entry outright; in every other case the entry is
			// created or updated with the new state, and Refresh runs if connected.
			if (state == OptionState.Off && !Connected)
			{
				collection.Remove(collection[code]);
				return;
			}

			Option option = collection[code];
			if (option == null)
			{
				collection.Add(new Option(code, null, state));
			}
			else
			{
				option.State = state;
			}
			if (Connected)
			{
				_stream.Refresh();
			}
		}

		private void ConnectedChangedEx(object sender, EventArgs e)
		{
			// Only Connect calls this, passing EventArgs.Empty.
			if (Connected)
			{
				_stream.Reset();
			}
		}
	}
}
