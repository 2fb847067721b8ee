using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Defines a redirect message that is associated with the Internet Control Message Protocol (ICMP).  A 
    /// gateway sends a redirect message to a network host to advise it of a shorter path to the destination.
    /// </summary>
    public class RedirectMessage : IcmpMessage
    {
        #region Fields

        private int _gatewayAddress;
        private byte[] _data;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the IP address of the gateway to which future traffic for the datagram's Internet 
        /// destination should be sent.
        /// </summary>
        public int GatewayAddress
        {
            get { return _gatewayAddress; }
            set { _gatewayAddress = value; }
        }

        /// <summary>
        /// Gets or sets the Internet header plus the first 64 bits of the original datagram's data.
        /// </summary>
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a redirect message.
        /// </summary>
        public RedirectMessage()
        {
            MessageType = (byte)Icmp.MessageTypes.Redirect;
        }

        /// <summary>
        /// Initializes a redirect message from binary data received from a network host.
        /// </summary>
        public RedirectMessage(byte[] bytes, ref int index, ref int count)
            : base(bytes, ref index, ref count)
        {
            // A type other than 5 is rejected before the body is read.
            if (MessageType != (byte)Icmp.MessageTypes.Redirect)
            {
                throw new IcmpException("The message is not a redirect message.");
            }

            // At least the 4-byte gateway address must be present.
            if (count < 4)
            {
                throw new IcmpException("The redirect message is too small.");
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
            {
                _gatewayAddress = Bits.Read32(reader);
                if (count > 4)
                {
                    // Everything after the gateway address is kept as the original datagram data.
                    _data = reader.ReadBytes(count - 4);
                }
            }

            index += count;
            count = 0;

            // The checksum includes the received checksum field, so 0 means the message is intact.
            if (CalculateChecksum() != 0)
            {
                throw new IcmpException("The redirect message checksum is invalid.");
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
            // The 32-bit address is summed as two 16-bit words; for example 0x0A000001 adds 0x0A00
            // and 0x0001.
            sum += (_gatewayAddress >> 16) & 0xffff;
            sum += _gatewayAddress & 0xffff;
            sum += AddBytes(Data);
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
            int totalBytes = bytes.Length + 4;

            // Null data leaves only the 4-byte gateway address after the header.
            if (_data != null)
            {
                totalBytes += _data.Length;
            }

            byte[] all = new byte[totalBytes];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(all)))
            {
                writer.Write(bytes);
                Bits.Write32(writer, _gatewayAddress);

                if (_data != null)
                {
                    writer.Write(_data);
                }
            }
            return all;
        }

        #endregion
    }
}
