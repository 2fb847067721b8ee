using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Defines an information request message that is associated with the Internet Control Message Protocol (ICMP).
    /// It is used to determine which network a computer belongs.
    /// </summary>
    public class InformationRequestMessage : IcmpMessage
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
        /// Initializes an information reply message.
        /// </summary>
        public InformationRequestMessage()
        {
            MessageType = (byte)Icmp.MessageTypes.InformationRequest;
        }

        /// <summary>
        /// Initializes an information reply message from binary data received from a network host.
        /// </summary>
        public InformationRequestMessage(byte[] bytes, ref int index, ref int count)
            : base(bytes, ref index, ref count)
        {
            // The type is checked first, so a message of another type fails before its body is
            // read.
            if (MessageType != (byte)Icmp.MessageTypes.InformationRequest)
            {
                throw new IcmpException("The message is not an information request message.");
            }

            // At least 4 bytes are required: identifier and sequence number, 2 bytes each.
            if (count < 4)
            {
                throw new IcmpException("The information request message is too small.");
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
            {
                _identifier = Bits.Read16(reader);
                _sequenceNumber = Bits.Read16(reader);
            }

            // The remaining bytes are consumed, leaving count at 0 for the caller.
            index += count;
            count = 0;

            // A result of 0 over all words, including the received checksum, means the message is
            // intact.
            if (CalculateChecksum() != 0)
            {
                throw new IcmpException("The information request message checksum is invalid.");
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
            int sum = ((MessageType << 8) | Code) + Checksum;
            sum += _identifier;
            sum += _sequenceNumber;
            return CalculateChecksum(sum);
        }

        #endregion

        /// <summary>
        /// Returns a copy of the ICMP message represented as an array of 8-bit unsigned integers.
        /// </summary>
        /// <returns>An array of 8-bit unsigned integers.</returns>
        public override byte[] ToByteArray()
        {
            // The checksum must be assigned before the base header is serialized.
            Checksum = 0;
            Checksum = CalculateChecksum();
            byte[] bytes = base.ToByteArray();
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
    }
}
