using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
	/// <summary>
	/// Base class of all ICMP messages
	/// </summary>
	public abstract class IcmpMessage
	{
		IpHeader _ipHeader;
		byte _messageType;
		byte _code;
		int _checksum;

		/// <summary>
		/// Gets the IP header the message was received with
		/// </summary>
		public IpHeader IpHeader
		{
			get { return _ipHeader; }
		}

		/// <summary>
		/// Gets or sets the type of the message
		/// </summary>
		public byte MessageType
		{
			get { return _messageType; }
			set { _messageType = value; }
		}

		/// <summary>
		/// Gets or sets the code of the message
		/// </summary>
		public byte Code
		{
			get { return _code; }
			set { _code = value; }
		}

		/// <summary>
		/// Gets or sets the checksum of the message
		/// </summary>
		public int Checksum
		{
			get { return _checksum; }
			set { _checksum = value; }
		}

		/// <summary>
		/// Creates a new instance of the IcmpMessage class
		/// </summary>
		public IcmpMessage()
		{
		}

		/// <summary>
		/// Creates a new instance of the IcmpMessage class from the specified current buffer position for the specified count
		/// </summary>
		/// <param name="bytes">The array of bytes containing the data</param>
		/// <param name="index">The position in the buffer to read from</param>
		/// <param name="count">The length of data to read from the buffer</param>
		public IcmpMessage(byte[] bytes, ref int index, ref int count)
		{
			// The IP header reads through index and count by reference. The ICMP fields below
			// start from where it leaves them.
			_ipHeader = new IpHeader(bytes, ref index, ref count);

			if (count < 4)
			{
				throw new IcmpException("The ICMP message is too small.");
			}

			using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
			{
				_messageType = reader.ReadByte();
				_code = reader.ReadByte();
				_checksum = Bits.Read16(reader);
			}

			// The caller's index and count are advanced past the 4-byte type, code and checksum,
			// ready for the subclass.
			index = index + 4;
			count = count - 4;
		}

		/// <summary>
		/// Adds the bytes as big-endian 16-bit words. An odd last byte is padded with a zero low
		/// byte, so {0x01,0x02,0x03} gives 0x0102 + 0x0300 = 0x0402.
		/// </summary>
		internal static int AddBytes(byte[] bytes)
		{
			int sum = 0;

			if (bytes != null)
			{
				int evenLength = bytes.Length / 2 * 2;

				for (int i = 0; i < evenLength; i += 2)
				{
					sum += bytes[i] << 8 | bytes[i + 1];
				}

				if (bytes.Length % 2 != 0)
				{
					sum += bytes[bytes.Length - 1] << 8;
				}
			}

			return sum;
		}

		internal static int CalculateChecksum(int sum)
		{
			// Carries are folded back into the low 16 bits, e.g. 0x1FFFE becomes 0xFFFF. The
			// complement of that is 0, which is the result a valid message gives when its stored
			// checksum is included.
			while ((sum >> 16) > 0)
			{
				sum = (sum & 0xFFFF) + (sum >> 16);
			}

			return Bits.To16(~sum);
		}

		/// <summary>
		/// Creates the ICMP message found at the specified buffer position
		/// </summary>
		/// <param name="bytes">The array of bytes containing the data</param>
		/// <param name="index">The position in the buffer to read from</param>
		/// <param name="count">The length of data to read from the buffer</param>
		/// <returns>The message of the matching type</returns>
		public static IcmpMessage Create(byte[] bytes, ref int index, ref int count)
		{
			// This only peeks at the type after the IP header. The index and count are consumed by
			// the constructor chosen below.
			int headerLength = IpHeader.GetHeaderLengthInBytes(bytes, index, count);

			if (count < headerLength + 4)
			{
				throw new IcmpException("The message is too small to have a type field");
			}

			// The type byte is the first byte after the IP header.
			int messageType = bytes[index + headerLength];

			switch ((MessageTypes)messageType)
			{
				case MessageTypes.EchoReply:
					return new EchoReplyMessage(bytes, ref index, ref count);

				case MessageTypes.DestinationUnreachable:
					return new DestinationUnreachableMessage(bytes, ref index, ref count);

				case MessageTypes.SourceQuench:
					return new SourceQuenchMessage(bytes, ref index, ref count);

				case MessageTypes.Redirect:
					return new RedirectMessage(bytes, ref index, ref count);

				case MessageTypes.Echo:
					return new EchoMessage(bytes, ref index, ref count);

				case MessageTypes.TimeExceeded:
					return new TimeExceededMessage(bytes, ref index, ref count);

				case MessageTypes.ParameterProblem:
					return new ParameterProblemMessage(bytes, ref index, ref count);

				case MessageTypes.Timestamp:
					return new TimestampMessage(bytes, ref index, ref count);

				case MessageTypes.TimestampReply:
					return new TimestampReplyMessage(bytes, ref index, ref count);

				case MessageTypes.InformationRequest:
					return new InformationRequestMessage(bytes, ref index, ref count);

				case MessageTypes.InformationReply:
					return new InformationReplyMessage(bytes, ref index, ref count);

				default:
					throw new IcmpException("Unknown message type " + messageType);
			}
		}

		internal static bool IsEqual(byte[] a, byte[] b)
		{
			if (object.ReferenceEquals(a, b))
			{
				return true;
			}

			if (a.Length != b.Length)
			{
				return false;
			}

			return IsEqual(a, 0, b, 0, a.Length);
		}

		internal static bool IsEqual(byte[] a, int indexA, byte[] b, int indexB, int count)
		{
			for (int i = 0; i <= count - 1; i++)
			{
				if (a[indexA + i] != b[indexB + i])
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Determines whether the specified message is a reply to this message
		/// </summary>
		/// <param name="response">The response</param>
		/// <returns><c>true</c> if the response replies to this message; otherwise, <c>false</c>.</returns>
		public virtual bool IsReply(IcmpMessage response)
		{
			// Only request types can have replies. Any other message type returns false.
			switch ((MessageTypes)_messageType)
			{
				case MessageTypes.Echo:
				case MessageTypes.Timestamp:
				case MessageTypes.InformationRequest:
					// Each cast matches the checked type field. Overload resolution then picks the
					// typed IsReply, which subclasses override.
					switch ((MessageTypes)response.MessageType)
					{
						case MessageTypes.EchoReply:
							return IsReply((EchoReplyMessage)response);

						case MessageTypes.DestinationUnreachable:
							return IsReply((DestinationUnreachableMessage)response);

						case MessageTypes.SourceQuench:
							return IsReply((SourceQuenchMessage)response);

						case MessageTypes.Redirect:
							return IsReply((RedirectMessage)response);

						case MessageTypes.TimeExceeded:
							return IsReply((TimeExceededMessage)response);

						case MessageTypes.ParameterProblem:
							return IsReply((ParameterProblemMessage)response);

						case MessageTypes.TimestampReply:
							return IsReply((TimestampReplyMessage)response);

						case MessageTypes.InformationReply:
							return IsReply((InformationReplyMessage)response);
					}
					break;
			}

			return false;
		}

		public virtual bool IsReply(EchoReplyMessage response)
		{
			return false;
		}

		/// <summary>
		/// Error messages carry the IP header and the first 8 bytes of the datagram that caused
		/// them, so the match is made against that echoed copy.
		/// </summary>
		public virtual bool IsReply(DestinationUnreachableMessage response)
		{
			return IsReply(response.Data);
		}

		public virtual bool IsReply(SourceQuenchMessage response)
		{
			return IsReply(response.Data);
		}

		public virtual bool IsReply(RedirectMessage response)
		{
			return IsReply(response.Data);
		}

		public virtual bool IsReply(TimeExceededMessage response)
		{
			return IsReply(response.Data);
		}

		public virtual bool IsReply(ParameterProblemMessage response)
		{
			return IsReply(response.Data);
		}

		public virtual bool IsReply(TimestampReplyMessage response)
		{
			return false;
		}

		public virtual bool IsReply(InformationReplyMessage response)
		{
			return false;
		}

		bool IsReply(byte[] responseBytes)
		{
			// 20 bytes is the smallest IP header. Shorter echoed data cannot contain this message.
			if (responseBytes == null || responseBytes.Length < 20)
			{
				return false;
			}

			int headerLength = IpHeader.GetHeaderLengthInBytes(responseBytes, 0, responseBytes.Length);

			if (responseBytes.Length < headerLength + 8)
			{
				return false;
			}

			byte[] messageBytes = ToByteArray();

			// Type and code must match, and then bytes 4 to 7 (identifier and sequence for an
			// echo). The checksum bytes 2 and 3 are skipped.
			if (messageBytes[0] != responseBytes[headerLength] || messageBytes[1] != responseBytes[headerLength + 1])
			{
				return false;
			}

			if (!IsEqual(messageBytes, 4, responseBytes, headerLength + 4, 4))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes this instance in its byte array representation
		/// </summary>
		/// <returns>A bype array containing the type, code and checksum of the message.</returns>
		public virtual byte[] ToByteArray()
		{
			// Only the 4-byte common header. Subclasses append their own fields after it.
			byte[] bytes = new byte[4];

			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(bytes)))
			{
				writer.Write(_messageType);
				writer.Write(_code);
				Bits.Write16(writer, _checksum);
			}

			return bytes;
		}
	}
}
