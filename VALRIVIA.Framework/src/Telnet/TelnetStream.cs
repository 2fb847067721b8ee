using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;


namespace VALRIVIA.Framework.Net.Telnet
{
	/// <summary>
	/// Provides a stream that handles telnet option negotiation.
	/// </summary>
	public class TelnetStream: PipeStream
	{
		private OptionCollection	_clientOptions;
		private OptionCollection	_serverOptions;

		public int Available
		{
			get
			{
				if (CoreStream is TcpStream)
					return ((TcpStream) CoreStream).Available;
				else if (CoreStream is SegmentedStream)
					return ((SegmentedStream) CoreStream).Available;

				return 0;
			}
		}

		public OptionCollection ClientOptions
		{
			get { return _clientOptions; }
		}

		public OptionCollection ServerOptions
		{
			get { return _serverOptions; }
		}

		public ISynchronizeInvoke SynchronizingObject
		{
			get { return _synchronizingObject; }
			set { _synchronizingObject = value; }
		}

		private ISynchronizeInvoke _synchronizingObject;

		public event OptionEventHandler ClientOptionChanged
		{
			add		{ _clientOptionChanged += value; }
			remove	{ _clientOptionChanged -= value; }
		}

		public event CommandEventHandler CommandReceived
		{
			add		{ _commandReceived += value; }
			remove	{ _commandReceived -= value; }
		}

		public event OptionEventHandler ServerOptionChanged
		{
			add		{ _serverOptionChanged += value; }
			remove	{ _serverOptionChanged -= value; }
		}

		private OptionEventHandler	_clientOptionChanged;
		private CommandEventHandler	_commandReceived;
		private OptionEventHandler	_serverOptionChanged;

		private bool	_isComplete;
		private bool	_isRefresh;
		private bool	_isReplyOption;
		private byte[]	_receiveBuffer;
		private int		_receiveLength;
		private byte[]	_windowSize			= new byte[] {0, 80, 0, 24};	// width=80, height=24
		private byte[]	_terminalType		= new byte[] {0, (byte) 't', (byte) 't', (byte) 'y'}; // type="tty"
		private byte[]	_originalSequence	= new byte[] {255};
		private byte[]	_replacementSequence= new byte[] {255, 255};
		private byte[]	_delimiter			= new byte[] {13};
		private byte[]	_tempBuffer;
		private int		_tempLength;

		public TelnetStream():
			this(null, Encoding.Default) {}

		public TelnetStream(Stream stream, Encoding encoding):
			base(stream, encoding)
		{
			_clientOptions = new OptionCollection();
			_serverOptions = new OptionCollection();
			_isComplete = false;
			_receiveBuffer = new byte[1024];
			_tempBuffer = new byte[1024];

			// Initialize common option lists
			_clientOptions.Add(new Option(OptionCode.SuppressGoAheads));
			_clientOptions.Add(new Option(OptionCode.WindowSize, _windowSize));
			_clientOptions.Add(new Option(OptionCode.TerminalType, _terminalType)); 
			
			_serverOptions.Add(new Option(OptionCode.SuppressGoAheads));
			_serverOptions.Add(new Option(OptionCode.Echo));
		}

		public override void Close()
		{
			_isComplete = false;
			CoreStream.Close();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (! _isRefresh)
			{
				_isRefresh = true;
				Refresh();
			}

			int start = -1;

			while (_tempLength == 0)
			{
				// Read bytes from the input stream.
				int received = CoreStream.Read(_receiveBuffer, _receiveLength, _receiveBuffer.Length - _receiveLength);
				_receiveLength += received;

				if (received == 0)
					return 0;
				
				int currentPosition = -1;

				// Strip <NUL> only if the endpoints did not agree to spawn
				// binary transmission mode.
				if (! ServerOptions.TransmitBinary)
				{
					for (int index=0; index < _receiveLength; index++)
					{
						// CR is followed by NUL only
						if (! _isComplete || _receiveBuffer[index] != 0)
						{
							currentPosition++;
							if (currentPosition != index)
								_receiveBuffer[currentPosition] = _receiveBuffer[index];
						}

						_isComplete = (_receiveBuffer[index] == 13);
					}

					_receiveLength = currentPosition + 1;
				}

				for (int index=0; index < _receiveLength; index++)
				{
					if (start != -1)
					{
						// Handle a trailing escape sequence.
						if (index == start + 1)
						{
							if (_receiveBuffer[index] == (byte) 255)
							{
								// IAC IAC 
								_tempBuffer[_tempLength] = 255;
								_tempLength++;

								start = -1;
							}
							else if (_receiveBuffer[index] > 240 && _receiveBuffer[index] < 250)
							{
								// IAC {NOP, DM, BRK, IP, AO, AYT, EC, EL, GA}
								RespondToOptions(_receiveBuffer, start + 1, 1);
								start = -1;
							}
							else if (_receiveBuffer[index] <= 240)
							{
								// IAC {TELNET_SE, TELNET_EOR}
								_tempBuffer[_tempLength] = _receiveBuffer[index];
								_tempLength++;
								start = -1;
							}
						}
						else if (index == start + 2 && _receiveBuffer[index - 1] > 250 && _receiveBuffer[index - 1] < 255)
						{
							// IAC {DO, DONT, WILL, WONT} CODE
							RespondToOptions(_receiveBuffer, start + 1, 2);
							start = -1;
						}
						else if (_receiveBuffer[index] == 240)
						{
							// IAC SB ... CODE ... IAC SE
							RespondToOptions(_receiveBuffer, start + 1, index - start + 1);
							start = -1;
						}
					}
					else
					{
						// Start an escape sequence.
						if (_receiveBuffer[index] == 255)
							start = index;
						else
						{
							_tempBuffer[_tempLength] = _receiveBuffer[index];
							_tempLength++;
						}
					}
				}

				// remove the processed sequence from the buffer
				if (start != -1)
				{
					if (start != 0)
					{
						_receiveLength -= start;
						Array.Copy(_receiveBuffer, start, _receiveBuffer, 0, _receiveLength);
						start = 0;
					}
				}
				else
					_receiveLength = 0;
			}

			// Read the whole temporary buffer.
			if (_tempLength > count)
			{
				Array.Copy(_tempBuffer, 0, buffer, offset, count);

				_tempLength -= count;
				Array.Copy(_tempBuffer, count, _tempBuffer, 0, _tempLength);

				return count;
			}

			Array.Copy(_tempBuffer, 0, buffer, offset, _tempLength);

			int length = _tempLength;
			_tempLength = 0;

			return length;
		}

		/// <summary>
		/// Causes the endpoints to sync their stream options.
		/// </summary>
		/// <remarks>
		/// Foreach supported option, the other endpoint is notified
		/// if we want to turn an option on or off.
		/// </remarks>
		public void Refresh()
		{
			foreach (Option clientOption in ClientOptions)
			{
				if (clientOption.Code == OptionCode.None)
					continue;

				switch (clientOption.State)
				{
					case OptionState.RequestOn:
						clientOption.SetState(OptionState.Waiting);
						SendOption(Command.Will, clientOption.Code);

						break;
					case OptionState.RequestOff:
						clientOption.SetState(OptionState.Waiting);
						SendOption(Command.Wont, clientOption.Code);

						break;
				}
			}

			foreach (Option serverOption in ServerOptions)
			{
				if (serverOption.Code == OptionCode.None)
					continue;

				switch (serverOption.State)
				{
					case OptionState.RequestOn:
						serverOption.SetState(OptionState.Waiting);
						SendOption(Command.Do, serverOption.Code);

						break;
					case OptionState.RequestOff:
						serverOption.SetState(OptionState.Waiting);
						SendOption(Command.Dont, serverOption.Code);

						break;
				}
			}
		}

		public void Reset()
		{
			_isRefresh = false;

			foreach (Option clientOption in ClientOptions)
				clientOption.Reset();
			foreach (Option serverOption in ServerOptions)
				serverOption.Reset();
		}

		/// <summary>
		/// Sends a single command to the other endpoint.
		/// </summary>
		public Segment SendCommand(Command command)
		{
			byte[] buffer = {(byte) 255, Convert.ToByte(command)};

			CoreStream.Write(buffer, 0, buffer.Length);

			return new Segment(buffer, 0, buffer.Length, true, Encoding, SocketFlags.None);
		}

		/// <summary>
		/// Sends a single option to the other endpoint.
		/// </summary>
		public Segment SendOption(Command command, OptionCode code)
		{
			// Don't accidentally set a new option's state to Waiting
			_isReplyOption = true;

			byte[] buffer = {(byte) 255, Convert.ToByte(command), Convert.ToByte(code)};

			CoreStream.Write(buffer, 0, buffer.Length);

			return new Segment(buffer, 0, buffer.Length, true, Encoding, SocketFlags.None);
		}

		/// <summary>
		/// Sends a sub-option to the other endpoint.
		/// </summary>
		public Segment SendSubOption(OptionCode code, byte[] subOption)
		{
			// Don't accidentally set a new option's state to Waiting.
			_isReplyOption = true;

			byte[] buffer = new byte[subOption.Length + 5];
			buffer[0] = 255;
			buffer[1] = 250;
			buffer[2] = Convert.ToByte(code);

			Array.Copy(subOption, 0, buffer, 3, subOption.Length);

			buffer[subOption.Length + 3] = 255;
			buffer[subOption.Length + 4] = 240;

			CoreStream.Write(buffer, 0, buffer.Length);

			return new Segment(buffer, 0, buffer.Length, true, Encoding, SocketFlags.None);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			MemoryStream memoryStream = new MemoryStream(buffer.Length + 24);
			SegmentedStream segmentedStream = new SegmentedStream(memoryStream);

			// Write the buffer to lookup IAC's
			segmentedStream.Write(buffer, _originalSequence, _replacementSequence, offset, count);
			segmentedStream.Position = 0;

			// Strip out rouge CR's and LF's on a telnet socket unless we're in
			// binary transmit mode.
			if (! ClientOptions.TransmitBinary)
			{
				// Read the whole buffer out of memory for CR LF insertion.
				byte[] tempBuffer = new byte[memoryStream.Capacity];
				count = memoryStream.Read(tempBuffer, 0, memoryStream.Capacity);

				int end = count;

				offset = 0;
				segmentedStream.Position = 0;

				while (count > 0)
				{
					if (segmentedStream.Write(tempBuffer, _delimiter, ref offset, ref count))
					{
						if (offset == end || tempBuffer[offset] != 10)
						{
							// Insert a \r followed by a NUL.
							segmentedStream.Write(new byte[] {13, 0});
						}
						else
						{
							// Found a \r\n, so write it as is.
							segmentedStream.Write(new byte[] {13, 10});

							offset++;
							count--;
						}
					}
				}

				segmentedStream.Position = 0;
			}

			// Flush the memory stream to the core stream
			memoryStream.WriteTo(CoreStream);
		}

		private void RespondToOptions(byte[] buffer, int offset, int count)
		{
			Option responseOption = null;
			OptionCode responseCode = OptionCode.TransmitBinary;
			Command responseCommand = (Command) buffer[offset];
			byte[] responseData = null;

			switch (responseCommand)
			{
				case Command.SB:
					responseCode = (OptionCode) buffer[offset + 1];
					responseOption = _clientOptions[responseCode];

					int index = offset + 2;
					int end = Math.Min(offset + count, buffer.Length);

					while (index < end && buffer[index] != 255)
						index++;

					responseData = new byte[index - offset - 2];

					Array.Copy(buffer, offset + 2, responseData, 0, index - offset - 2);
					break;
				case Command.Will:
					responseCode = (OptionCode) buffer[offset + 1];
					responseOption = _serverOptions[responseCode];
					break;
				case Command.Wont:
					responseCode = (OptionCode) buffer[offset + 1];
					responseOption = _serverOptions[responseCode];
					break;
				case Command.Do:
					responseCode = (OptionCode) buffer[offset + 1];
					responseOption = _clientOptions[responseCode];
					break;
				case Command.Dont:
					responseCode = (OptionCode) buffer[offset + 1];
					responseOption = _clientOptions[responseCode];
					break;
				default:
					responseCode = OptionCode.None;
					break;
			}

			_isReplyOption = false;

			if (_commandReceived != null)
			{
				if (_synchronizingObject == null)
					_commandReceived(this, new CommandEventArgs(responseCommand, responseCode, responseData));
				else
					_synchronizingObject.BeginInvoke(_commandReceived, new object[] {this, new CommandEventArgs(responseCommand, responseCode, responseData)});
			}

			// Check for unsupported options.
			if (! _isReplyOption && responseCode != OptionCode.None)
			{
				if (responseOption == null || responseOption.State == OptionState.Declined)
				{
					// Rewrite this option to OFF.
					switch (responseCommand)
					{
						case Command.Do:
							SendOption(Command.Wont, responseCode);
							break;
						case Command.Will:
							SendOption(Command.Dont, responseCode);
							break;
					}

					return;
				}

				// We got an enable sequence.
				if (responseCommand != Command.Dont && responseCommand != Command.Wont)
				{
					if (responseOption.State == OptionState.Waiting)
					{
						responseOption.SetState(OptionState.On);

						// Notify the client that state has changed.
						if (responseCommand == Command.Will)
							OnServerOptionChanged(new OptionEventArgs(responseOption));
						else
							OnClientOptionChanged(new OptionEventArgs(responseOption));

						if (responseOption.Code == OptionCode.WindowSize)
						{
							if (responseOption.SubOption != null)
								SendSubOption(responseOption.Code, responseOption.SubOption);
						}

						return;
					}

					if (responseOption.State == OptionState.Allow)
					{
						// Someone is initiating a request, so reply to it
						// turning a status to ON
						responseOption.SetState(OptionState.On);

						switch (responseCommand)
						{
							case Command.Do:
								SendOption(Command.Will, responseCode);
								break;
							case Command.Will:
								SendOption(Command.Do, responseCode);
								break;
						}

						if (responseCommand == Command.Will)
							OnServerOptionChanged(new OptionEventArgs(responseOption));
						else
							OnClientOptionChanged(new OptionEventArgs(responseOption));

						return;
					}

					if (responseOption.State == OptionState.On && responseCommand == Command.SB)
					{
						if (responseOption.SubOption != null)
						{
							SendSubOption(responseOption.Code, responseOption.SubOption);
							return;
						}
					}
					else if (responseOption.State == OptionState.Off && (responseCommand == Command.Do || responseCommand == Command.Will))
					{
						// Refuse to turn an option back on after it was turned off.
						SendOption(responseCommand == Command.Do ? Command.Wont : Command.Dont, responseCode);
					}
					else if (responseOption.State != OptionState.On || (responseCommand != Command.Do && responseCommand != Command.Will))
					{
						// Any other state or command at this point violates the negotiation.
						throw new ProtocolViolationException();
					}

					return;
				}
				else
				{
					// Someone is initiating a request, so reply to it turning
					// a status to OFF
					if (responseOption.State == OptionState.On || responseOption.OriginalState == OptionState.RequestOn)
					{
						switch (responseCommand)
						{
							case Command.Dont:
								SendOption(Command.Wont, responseCode);
								break;
							case Command.Wont:
								SendOption(Command.Dont, responseCode);
								break;
						}
					}

					if (responseOption.State == OptionState.On || responseOption.OriginalState == OptionState.RequestOff)
					{
						// Turn the option off and notify the client.
						responseOption.SetState(OptionState.Off);

						switch (responseCommand)
						{
							case Command.Dont:
								OnClientOptionChanged(new OptionEventArgs(responseOption));
								break;
							case Command.Wont:
								OnServerOptionChanged(new OptionEventArgs(responseOption));
								break;
						}
					}

					responseOption.SetState(OptionState.Off);
				}
			}
		}

		private void OnServerOptionChanged(OptionEventArgs e)
		{
			if (_serverOptionChanged != null)
			{
				if (_synchronizingObject == null)
					_serverOptionChanged(this, e);
				else
					_synchronizingObject.BeginInvoke(_serverOptionChanged, new object[] {this, e});
			}
		}

		private void OnClientOptionChanged(OptionEventArgs e)
		{
			if (_clientOptionChanged != null)
			{
				if (_synchronizingObject == null)
					_clientOptionChanged(this, e);
				else
					_synchronizingObject.BeginInvoke(_clientOptionChanged, new object[] {this, e});
			}
		}
	}
}
