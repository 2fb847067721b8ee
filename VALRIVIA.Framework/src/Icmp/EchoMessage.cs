using System;
using System.IO;
using System.Resources;

namespace VALRIVIA.Framework.Net.Icmp
{
	/// <summary>
	/// An echo request: identifier and sequence (16 bits each) after the common header, followed by
	/// optional data.
	/// </summary>
	public class EchoMessage: IcmpMessage
	{
		/// <summary>
		/// One Random is shared by every instance, so identifiers created in quick succession still
		/// differ.
		/// </summary>
		static Random _random = new Random();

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
		/// Creates a new instance of the EchoRequestMessage
		/// </summary>
		public EchoMessage()
			:
			this(null)
		{
		}

		/// <summary>
		/// Creates a new instance of the EchoRequestMessage
		/// </summary>
		/// <param name="data">The data to echo</param>
		public EchoMessage(byte[] data)
		{
			MessageType = (int)Icmp.MessageTypes.Echo;
			_identifier = CreateRandomIdentifier();
			_sequenceNumber = 1;
			_data = data;
		}

		/// <summary>
		/// Creates a new instance of the EchoRequestMessage from the specified count of bytes from the buffer
		/// </summary>
		/// <param name="bytes">The array of bytes containing the data</param>
		/// <param name="index">The position in the buffer to start reading from</param>
		/// <param name="count">The length of data to read from the buffer</param>
		public EchoMessage(byte[] bytes, ref int index, ref int count)
			:
			base(bytes, ref index, ref count)
		{
			if (MessageType != (int)Icmp.MessageTypes.Echo)
			{
				throw new IcmpException("The message is not an echo message.");
			}

			if (count < 4)
			{
				throw new IcmpException("The echo message is too small.");
			}

			using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
			{
				_identifier = Bits.Read16(reader);
				_sequenceNumber = Bits.Read16(reader);

				// Data stays null when no bytes follow the identifier and sequence.
				if (count > 4)
				{
					_data = reader.ReadBytes(count - 4);
				}
			}

			// The message takes the rest of the buffer.
			index = index + count;
			count = 0;

			if (CalculateChecksum() != Checksum)
			{
				throw new IcmpException("The echo message checksum is invalid.");
			}
		}

		int CalculateChecksum()
		{
			// The stored Checksum is left out of the sum, so the result is the value to send.
			int sum = (MessageType << 8 | Code);
			sum += _identifier;
			sum += _sequenceNumber;
			sum += AddBytes(_data);
			return CalculateChecksum(sum);
		}

		/// <summary>
		/// Creates a random identifer
		/// </summary>
		/// <returns>The identifier</returns>
		public static int CreateRandomIdentifier()
		{
			// Masked to 16 bits to fit the identifier field: 0 to 65535.
			return Bits.To16(_random.Next());
		}

		/// <summary>
		/// Increments the sequence number by one
		/// </summary>
		/// <returns> The incremented sequence number.</returns>
		public int IncrementSequenceNumber()
		{
			_sequenceNumber++;
			return _sequenceNumber;
		}

		/// <summary>
		/// Determines whether [is reply] [the specified response].
		/// </summary>
		/// <param name="response">The response.</param>
		/// <returns><c>true</c> if [is reply] [the specified response]; otherwise, <c>false</c>.</returns>
		public override bool IsReply(EchoReplyMessage response)
		{
			if (_identifier != response.Identifier)
			{
				return false;
			}

			if (_sequenceNumber != response.SequenceNumber)
			{
				return false;
			}

			// The data must match byte for byte. Two null arrays count as equal.
			if (!IsEqual(_data, response.Data)){
				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes this instance in its byte array representation
		/// </summary>
		/// <returns>A bype array containing a representation of this EchoRequestMessage instance.</returns>
		public override byte[] ToByteArray()
		{
			// The checksum is set first so that the serialised header carries it.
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
