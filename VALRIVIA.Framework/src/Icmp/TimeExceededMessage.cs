using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Defines a time exceeded message that is associated with the Internet Control Message Protocol (ICMP).
    /// </summary>
    public class TimeExceededMessage : IcmpMessage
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
        /// Initializes a time exceeded message.
        /// </summary>
        public TimeExceededMessage()
        {
            MessageType = (byte)Icmp.MessageTypes.TimeExceeded;
        }

        /// <summary>
        /// Initializes a time exceeded message from binary data received from a network host.
        /// </summary>
        public TimeExceededMessage(byte[] bytes, ref int index, ref int count)
            : base(bytes, ref index, ref count)
        {
            // A type other than 11 is rejected before the body is read.
            if (MessageType != (byte)Icmp.MessageTypes.TimeExceeded)
            {
                throw new IcmpException("The message is not a time exceeded message.");
            }

            // The 4 unused bytes must be present before any data.
            if (count < 4)
            {
                throw new IcmpException("The time exceeded message is too small.");
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
            {
                _unused = Bits.Read32(reader);

                if (count > 4)
                {
                    // Trailing bytes are the header and leading data of the datagram that expired.
                    _data = reader.ReadBytes(count - 4);
                }
            }

            // The remaining bytes are consumed.
            index += count;
            count = 0;

            if (CalculateChecksum() != 0)
            {
                throw new IcmpException("The time exceeded message checksum is invalid.");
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
            // The 32-bit field contributes its high and low 16-bit words to the sum.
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
            // The checksum is set before the header bytes are produced.
            Checksum = 0;
            Checksum = CalculateChecksum();
            byte[] bytes = base.ToByteArray();
            int totalBytes = bytes.Length + 4;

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
