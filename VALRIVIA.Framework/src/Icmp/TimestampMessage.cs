using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Defines a timestamp message that is associated with the Internet Control Message Protocol (ICMP).  
    /// </summary>
    public class TimestampMessage : IcmpMessage
    {
        #region Fields

        private int _identifier;
        private int _sequenceNumber;
        private int _originateTimestamp;
        private int _receiveTimestamp;
        private int _transmitTimestamp;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the message identifier.
        /// </summary>
        public int Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }

        /// <summary>
        /// Gets or sets the sequence number of this message within the timestamp exchange.
        /// </summary>
        public int SequenceNumber
        {
            get { return _sequenceNumber; }
            set { _sequenceNumber = value; }
        }

        /// <summary>
        /// Gets or sets a timestamp indicating when the message was sent.
        /// </summary>
        public int OriginateTimestamp
        {
            get { return _originateTimestamp; }
            set { _originateTimestamp = value; }
        }

        /// <summary>
        /// Gets or sets a timestamp indicating when the message was received.
        /// </summary>
        public int ReceiveTimestamp
        {
            get { return _receiveTimestamp; }
            set { _receiveTimestamp = value; }
        }

        /// <summary>
        /// Gets or sets a timestamp indicating when the reply was sent.
        /// </summary>
        public int TransmitTimestamp
        {
            get { return _transmitTimestamp; }
            set { _transmitTimestamp = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a timestamp message.
        /// </summary>
        public TimestampMessage()
        {
            MessageType = (byte)Icmp.MessageTypes.Timestamp;
        }

        /// <summary>
        /// Initializes a timestamp message from binary data received from a network host.
        /// </summary>
        public TimestampMessage(byte[] bytes, ref int index, ref int count)
            : base(bytes, ref index, ref count)
        {
            if (MessageType != (byte)Icmp.MessageTypes.Timestamp)
            {
                throw new IcmpException("The message is not a timestamp message.");
            }

            // 16 bytes are required: identifier and sequence number (2 + 2) plus three 4-byte
            // timestamps.
            if (count < 16)
            {
                throw new IcmpException("The timestamp message is too small.");
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
            {
                _identifier = Bits.Read16(reader);
                _sequenceNumber = Bits.Read16(reader);
                // Each timestamp is read as a 32-bit value after the two 16-bit fields.
                _originateTimestamp = Bits.Read32(reader);
                _receiveTimestamp = Bits.Read32(reader);
                _transmitTimestamp = Bits.Read32(reader);
            }

            // Any bytes beyond the 16 read are also marked consumed.
            index += count;
            count = 0;

            // The sum over every word, including the received checksum, is 0 only for an intact
            // message.
            if (CalculateChecksum() != 0)
            {
                throw new IcmpException("The timestamp message checksum is invalid.");
            }
        }

        #endregion
        
        #region Helper methods

        /// <summary>
        /// Calculates the 16-bit one's complement of the one's complement sum of all 16-bit words in the ICMP header.
        /// </summary>
        /// <returns>The 16-bit one's complement of the one's complement sum.</returns>
        private int CalculateChecksum()
        {
            int sum = (MessageType << 8 | Code) + Checksum;
            sum += Identifier;
            sum += SequenceNumber;
            // Each 32-bit timestamp is summed as two 16-bit words, so the total covers all 16 body
            // bytes.
            sum += OriginateTimestamp >> 16;
            sum += OriginateTimestamp & 0xffff;
            sum += ReceiveTimestamp >> 16;
            sum += ReceiveTimestamp & 0xffff;
            sum += TransmitTimestamp >> 16;
            sum += TransmitTimestamp & 0xffff;
            return CalculateChecksum(sum);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns a copy of the ICMP message represented as an array of 8-bit unsigned integers.
        /// </summary>
        /// <returns>An array of 8-bit unsigned integers.</returns>
        public override byte[] ToByteArray()
        {
            // The checksum is assigned before the base header is serialized.
            Checksum = 0;
            Checksum = CalculateChecksum();
            byte[] bytes = base.ToByteArray();
            // The 16 extra bytes hold the body at a fixed size: 2 + 2 + 4 + 4 + 4.
            int totalBytes = bytes.Length + 16;
            byte[] all = new byte[totalBytes];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(all)))
            {
                writer.Write(bytes);
                Bits.Write16(writer, _identifier);
                Bits.Write16(writer, _sequenceNumber);
                Bits.Write32(writer, _originateTimestamp);
                Bits.Write32(writer, _receiveTimestamp);
                Bits.Write32(writer, _transmitTimestamp);
            }
            return all;
        }

        #endregion
    }
}
