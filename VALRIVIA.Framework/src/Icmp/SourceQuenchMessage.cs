using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Defines a source quench message that is associated with the Internet Control Message Protocol (ICMP).  
    /// Source generally sends from flow control purposes and to relieve congestion in either a network host 
    /// or in the Internet.
    /// </summary>
    /// <remarks>
    /// A source quench message is sent by a gateway in instances where a gateway has discarded datagrams due 
    /// to lack of buffering space and the system which generated the datagram should take action to reduce
    /// the rate of transmission.
    /// Suitable flow control mechanisms can alleviate a large number of congestion problems and this source 
    /// quench mechanism is a backstop. The internet philosophy favors transmission even under conditions of
    /// congestion over suppression of all transmissions caused by a very severe congestion.
    /// Thus, this numbered code 4 message handles exceptional situations.
    /// </remarks>
    public class SourceQuenchMessage : IcmpMessage
    {
        #region Fields

        private int _unused;
        private byte[] _data;

        #endregion

        #region Properties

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
        /// Initializes a source quench message.
        /// </summary>
        public SourceQuenchMessage()
        {
            MessageType = (byte)Icmp.MessageTypes.SourceQuench;
        }

        /// <summary>
        /// Initializes a source quench message from binary data received from a network host.
        /// </summary>
        public SourceQuenchMessage(byte[] bytes, ref int index, ref int count)
            : base(bytes, ref index, ref count)
        {
            // A type other than 4 is rejected before the body is read.
            if (MessageType != (byte)Icmp.MessageTypes.SourceQuench)
            {
                throw new IcmpException("The message is not a source quench message.");
            }

            // The 4-byte unused field is required even though its value is ignored.
            if (count < 4)
            {
                throw new IcmpException("The source quench message is too small.");
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
            {
                // The unused field is kept so that it takes part in the checksum and is written
                // back unchanged.
                _unused = Bits.Read32(reader);

                if (count > 4)
                {
                    // Bytes after the 4 fixed bytes are the original datagram data.
                    _data = reader.ReadBytes(count - 4);
                }
            }

            // The remainder is consumed, leaving count at 0.
            index += count;
            count = 0;

            if (CalculateChecksum() != 0)
            {
                throw new IcmpException("The source quench message checksum is invalid.");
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
            // The 32-bit field is summed as its high and low 16-bit words.
            sum += _unused >> 16;
            sum += _unused & 0xffff;
            sum += AddBytes(_data);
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
            // The checksum is computed before the base header is serialized so the header carries
            // it.
            Checksum = 0;
            Checksum = CalculateChecksum();
            byte[] bytes = base.ToByteArray();
            int totalBytes = bytes.Length + 4;

            // With null data, only the 4 fixed bytes follow the header.
            if (_data != null)
            {
                totalBytes += _data.Length;
            }

            byte[] all = new byte[totalBytes];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(all)))
            {
                writer.Write(bytes);
                Bits.Write32(writer, _unused);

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
