using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Defines an information reply message that is associated with the Internet Control Message Protocol (ICMP).
    /// It is used in response to a network host requesting information about which network it belongs to.
    /// </summary>
    public class InformationReplyMessage : IcmpMessage
    {
        #region Fields
        
        private int _identifier;
        private int _sequenceNumber;
        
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
        /// Gets or sets the sequence number of this message within the information exchange.
        /// </summary>
        public int SequenceNumber
        {
            get { return _sequenceNumber; }
            set { _sequenceNumber = value; }
        }
        
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an information request message.
        /// </summary>
        public InformationReplyMessage()
        {
            MessageType = (byte)Icmp.MessageTypes.InformationReply;
        }

        /// <summary>
        /// Initializes an information request message from binary data received from a network host.
        /// </summary>
        public InformationReplyMessage(byte[] bytes, ref int index, ref int count)
            : base(bytes, ref index, ref count)
        {
            // The type is checked before the body is read, so bytes of another message type are
            // rejected early.
            if (MessageType != (byte)Icmp.MessageTypes.InformationReply)
            {
                throw new IcmpException("The message is not an information reply message.");
            }

            // The body needs at least 4 bytes: a 16-bit identifier and a 16-bit sequence number.
            if (count < 4)
            {
                throw new IcmpException("The information reply message is too small.");
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
            {
                _identifier = Bits.Read16(reader);
                _sequenceNumber = Bits.Read16(reader);
            }

            // The remaining bytes are marked consumed, so index ends past the message and count is
            // 0.
            index += count;
            count = 0;

            // Summing every received word, including the transmitted checksum, yields 0 only when
            // the message arrived intact.
            if (CalculateChecksum() != 0)
            {
                throw new IcmpException("The information reply message checksum is invalid.");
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
            // Type and code form the first 16-bit word; for example type 16 with code 0 gives
            // 0x1000.
            int sum = ((MessageType << 8) | Code) + Checksum;
            sum += _identifier;
            sum += _sequenceNumber;
            return CalculateChecksum(sum);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Used to determine whether the response supplied is associated with this request.
        /// </summary>
        /// <param name="response">The response received from a remote host.</param>
        /// <returns>true if the response is associated with this request; otherwise, false.</returns>
        public override bool IsReply(InformationReplyMessage response)
        {
            // A reply matches only when both the identifier and the sequence number equal this
            // message's values.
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
            // The checksum is set before base.ToByteArray so the serialized header carries it.
            Checksum = 0;
            Checksum = CalculateChecksum();
            byte[] bytes = base.ToByteArray();
            // 4 extra bytes hold the identifier and sequence number, written after the base header
            // bytes.
            int totalBytes = bytes.Length + 4;
            byte[] all = new byte[totalBytes];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(all)))
            {
                writer.Write(bytes);
                Bits.Write16(writer, _identifier);
                Bits.Write16(writer, _sequenceNumber);
            }

            return all;
        }

        #endregion
    }
}
