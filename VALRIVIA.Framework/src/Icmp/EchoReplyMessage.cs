using System.IO;
using System.Resources;

namespace VALRIVIA.Framework.Net.Icmp
{
	/// <summary>
	/// An echo reply, with the same layout as EchoMessage: 16-bit identifier and sequence, then
	/// optional data.
	/// </summary>
	public class EchoReplyMessage: IcmpMessage
	{
		int _identifier;
		int _sequenceNumber;
		byte[] _data;

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		public int Identifier
		{
			get { return _identifier; }
			set { _identifier = value; }
		}

		/// <summary>
		/// Gets or sets the sequence number.
		/// </summary>
		/// <value>The sequence number.</value>
		public int SequenceNumber
		{
			get { return _sequenceNumber; }
			set { _sequenceNumber = value; }
		}

		/// <summary>
		/// Gets or sets the data.
		/// </summary>
		/// <value>The data.</value>
		public byte[] Data
		{
			get { return _data; }
			set { _data = value; }
		}


		/// <summary>
		/// Creates a new instance of the EchoReplyMessage class
		/// </summary>
		public EchoReplyMessage()
		{
			MessageType = (int)Icmp.MessageTypes.EchoReply;
		}

		/// <summary>
		/// Creates a new instance of the EchoReplyMessage class from the specified current buffer position for the specified count
		/// </summary>
		/// <param name="bytes">The array of bytes containing the data</param>
		/// <param name="index">The position in the buffer to read from</param>
		/// <param name="count">The length of data to read from the buffer</param>
		public EchoReplyMessage(byte[] bytes, ref int index, ref int count)
			:
			base(bytes, ref index, ref count)
		{
			if (MessageType != (int)Icmp.MessageTypes.EchoReply)
			{
				throw new IcmpException("The message is not an echo reply message.");
			}

			if (count < 4)
			{
				throw new IcmpException("The echo reply message is too small.");
			}

			using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
			{
				_identifier = Bits.Read16(reader);
				_sequenceNumber = Bits.Read16(reader);

				if (count > 4)
				{
					_data = reader.ReadBytes(count - 4);
				}
			}

			// The reply takes the rest of the buffer.
			index = index + count;
			count = 0;

			if (CalculateChecksum() != 0)
			{
				throw new IcmpException("The echo reply message checksum is invalid.");
			}
		}

		int CalculateChecksum()
		{
			// Unlike EchoMessage, this sum includes the stored Checksum, so a valid received reply
			// folds to zero.
			int sum = (MessageType << 8 | Code) + Checksum;
			sum += _identifier;
			sum += _sequenceNumber;
			sum += AddBytes(_data);
			return CalculateChecksum(sum);
		}

		/// <summary>
		/// Writes this instance in its byte array representation
		/// </summary>
		/// <returns>A bype array containing a representation of this EchoReplyMessage instance.</returns>
		public override byte[] ToByteArray()
		{
			// Serialised as the 4-byte header, identifier, sequence, then any data.
			Checksum = 0;
			Checksum = CalculateChecksum();

			byte[] headerBytes = base.ToByteArray();
			int count = headerBytes.Length + 4;

			if (_data != null)
			{
				count += _data.Length;
			}

			byte[] bytes = new byte[count];

			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(bytes)))
			{
				writer.Write(headerBytes);

				Bits.Write16(writer, _identifier);
				Bits.Write16(writer, _sequenceNumber);

				if (_data != null)
				{
					writer.Write(_data);
				}
			}

			return bytes;
		}
	}
}
