using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Defines a timestamp message that is associated with the Internet Control Message Protocol (ICMP).  
    /// </summary>
    public class TimestampReplyMessage : IcmpMessage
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
        /// Initializes a timestamp reply message.
        /// </summary>
        public TimestampReplyMessage()
        {
            MessageType = (byte)Icmp.MessageTypes.TimestampReply;
        }

        /// <summary>
        /// Initializes a timestamp reply message from binary data received from a network host.
        /// </summary>
        public TimestampReplyMessage(byte[] bytes, ref int index, ref int count)
            : base(bytes, ref index, ref count)
        {
            if (MessageType != (byte)Icmp.MessageTypes.TimestampReply)
            {
                throw new IcmpException("The message is not a timestamp reply message.");
            }

            // The fixed body needs 16 bytes: identifier, sequence number and three 32-bit
            // timestamps.
            if (count < 16)
            {
                throw new IcmpException("The timestamp reply message is too small.");
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
            {
                _identifier = Bits.Read16(reader);
                _sequenceNumber = Bits.Read16(reader);
                // The timestamps follow the two 16-bit fields, each read as 32 bits.
                _originateTimestamp = Bits.Read32(reader);
                _receiveTimestamp = Bits.Read32(reader);
                _transmitTimestamp = Bits.Read32(reader);
            }

            // Extra bytes past the fixed body are consumed along with it.
            index += count;
            count = 0;

            // A sum of 0 over all words, including the received checksum, means the message
            // arrived intact.
            if (CalculateChecksum() != 0)
            {
                throw new IcmpException("The timestamp reply message checksum is invalid.");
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
            // Type and code make the first 16-bit word of the sum.
            int sum = (MessageType << 8 | Code) + Checksum;
            sum += Identifier;
            sum += SequenceNumber;
            // The high and low halves of each 32-bit timestamp are added as separate 16-bit words.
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
        /// Determines whether the response supplied is associated with this request.
        /// </summary>
        /// <param name="response">The response received from a remote host.</param>
        /// <returns>true if the response is associated with this request; otherwise, false.</returns>
        public override bool IsReply(TimestampReplyMessage response)
        {
            // A reply is matched on identifier and sequence number only; the timestamps are not
            // compared.
            if (_identifier != response.Identifier)
            {
                return false;
            }

            if (_sequenceNumber != response.SequenceNumber)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a copy of the ICMP message represented as an array of 8-bit unsigned integers.
        /// </summary>
        /// <returns>An array of 8-bit unsigned integers.</returns>
        public override byte[] ToByteArray()
        {
            // The checksum must be set before base.ToByteArray writes the header.
            Checksum = 0;
            Checksum = CalculateChecksum();
            byte[] bytes = base.ToByteArray();
            // The body is always 16 bytes, whatever the field values.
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
