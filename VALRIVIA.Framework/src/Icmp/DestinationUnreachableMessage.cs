using System.IO;
using System.Resources;

namespace VALRIVIA.Framework.Net.Icmp
{
	/// <summary>
	/// Describes an ICMP destination unreachable message
	/// </summary>
	public class DestinationUnreachableMessage : IcmpMessage
	{
		byte[] _data;
		int _unused;

		/// <summary>
		/// Gets or sets the data of the message
		/// </summary>
		public byte[] Data
		{
			get { return _data; }
			set { _data = value; }
		}

		/// <summary>
		/// Creates a new instance of the DestinationUnreachableMessage class
		/// </summary>
		public DestinationUnreachableMessage()
		{
			MessageType = (byte)Icmp.MessageTypes.DestinationUnreachable;
		}

		/// <summary>
		/// Creates a new instance of the DestinationUnreachableMessage class from the specified current buffer position for the specified count
		/// </summary>
		/// <param name="bytes">The array of bytes containing the data</param>
		/// <param name="index">The position in the buffer to read from</param>
		/// <param name="count">The length of data to read from the buffer</param>
		public DestinationUnreachableMessage(byte[] bytes, ref int index, ref int count)
			:
			base(bytes, ref index, ref count)
		{
			if (MessageType != (byte)Icmp.MessageTypes.DestinationUnreachable)
			{
				throw new IcmpException("The message is not a destination unreachable message.");
			}

			if (count < 4)
			{
				throw new IcmpException("The destination unreachable message is too small.");
			}

			// The 4-byte field after the header is read first. Everything after it is Data, which
			// stays null when nothing follows.
			using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
			{
				_unused = Bits.Read32(reader);

				if (count > 4)
				{
					_data = reader.ReadBytes(count - 4);
				}
			}

			// This message takes the rest of the buffer, so the count drops to zero.
			index = index + count;
			count = 0;

			// The sum includes the received checksum, so a valid message folds to zero.
			if (CalculateChecksum() != 0)
			{
				throw new IcmpException("The destination unreachable message checksum is invalid.");
			}
		}

		int CalculateChecksum()
		{
			int sum = (MessageType << 8 | Code) + Checksum;
			// The 32-bit field is added as two 16-bit words.
			sum += _unused >> 16;
			sum += _unused & 0xFFFF;
			sum += AddBytes(_data);
			return CalculateChecksum(sum);
		}

		/// <summary>
		/// Writes this instance in its byte array representation
		/// </summary>
		/// <returns>A bype array containing a representation of this DestinationUnreachableMessage instance.</returns>
		public override byte[] ToByteArray()
		{
			// The checksum is stored before the header is serialised, so the header bytes carry
			// it.
			Checksum = 0;
			Checksum = CalculateChecksum();

			byte[] messageBytes = base.ToByteArray();
			// The 4-byte header, the 4-byte field, and Data if there is any.
			int count = messageBytes.Length + 4;

			if (_data != null)
			{
				count += _data.Length;
			}

			byte[] bytes = new byte[count];

			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(bytes)))
			{
				writer.Write(messageBytes);
				Bits.Write32(writer, _unused);

				if (_data != null)
				{
					writer.Write(_data);
				}
			}

			return bytes;
		}
	}
}
