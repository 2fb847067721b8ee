using System;
using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Represents an instance of the Internet Protocol (IP) header a message that is sent via the Internet 
    /// Control Message Protocol (ICMP).
    /// </summary>
    public class IpHeader
    {
        #region Fields

        private byte _version;
        private byte _headerLength;
        private byte _typeOfService;
        private int _totalLength;
        private int _identification;
        private int _fragmentOffset;
        private byte _flags;
        private byte _timeToLive;
        private byte _protocol;
        private int _headerChecksum;
        private long _sourceAddress;
        private long _destinationAddress;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the version of the Internet Protocol (IP) used to construct the ICMP datagram.
        /// </summary>
        public byte Version
        {
            get { return _version; }
        }

        /// <summary>
        /// Gets the length of the IP header in bytes.
        /// </summary>
        public byte HeaderLength
        {
            get { return _headerLength; }
        }

        /// <summary>
        /// Gets the length of the IP header in bytes.
        /// </summary>
        public int HeaderLengthInBytes
        {
            get { return HeaderLength * 4; }
        }

        /// <summary>
        /// Gets a value describing what Quality of Service (QoS) is requested for the datagram.
        /// </summary>
        public byte TypeOfService
        {
            get { return _typeOfService; }
        }

        /// <summary>
        /// Gets the total length of the datagram, including IP header and data.
        /// </summary>
        public int TotalLength
        {
            get { return _totalLength; }
        }

        /// <summary>
        /// Gets a value assigned by the sender to aid in assembling the fragments of a datagram.
        /// </summary>
        public int Identification
        {
            get { return _identification; }
        }

        /// <summary>
        /// Gets the offset from the start of the datagram for this fragment.
        /// </summary>
        public int FragmentOffset
        {
            get { return _fragmentOffset; }
        }

        /// <summary>
        /// Gets a value describing any fragmenting of the datagram that has occurred.
        /// </summary>
        public byte Flags
        {
            get { return _flags; }
        }

        /// <summary>
        /// Gets a time-to-live (TTL) for the datagram.
        /// </summary>
        public byte TimeToLive
        {
            get { return _timeToLive; }
        }

        /// <summary>
        /// Gets the protocol to which the datagram is being delivered.
        /// </summary>
        public byte Protocol
        {
            get { return _protocol; }
        }

        /// <summary>
        /// Gets a value providing error control on the IP header.
        /// </summary>
        public int HeaderChecksum
        {
            get { return _headerChecksum; }
        }

        /// <summary>
        /// Gets the Internet Protocol (IP) address of the source of the datagram.
        /// </summary>
        public long SourceAddress
        {
            get { return _sourceAddress; }
        }

        /// <summary>
        /// Gets the Internet Protocol (IP) address of the destination of the datagram.
        /// </summary>
        public long DestinationAddress
        {
            get { return _destinationAddress; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an instance of the Internet Protocol (IP) header from binary data received from a network host.
        /// </summary>
        public IpHeader()
        {
        }

        /// <summary>
        /// Initializes an instance of the Internet Protocol (IP) header from binary data received from a network host.
        /// </summary>
        public IpHeader(byte[] bytes, ref int index, ref int count)
        {
            // 20 bytes is the smallest IP header, one with no options.
            if (count < 20)
            {
                throw new IcmpException("The message is too small to have an IP header");
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
            {
                byte firstByte = reader.ReadByte();
                // The high nibble is the version and the low nibble the header length in 32-bit
                // words; for example 0x45 gives version 4 and length 5, which is 20 bytes.
                _version = Convert.ToByte(firstByte >> 4);
                _headerLength = Convert.ToByte(firstByte & 0xf);
                _typeOfService = reader.ReadByte();
                _totalLength = Bits.Read16(reader);
                _identification = Bits.Read16(reader);
                _fragmentOffset = Bits.Read16(reader);
                _flags = Convert.ToByte((FragmentOffset & 0xE0) >> 5);
                _fragmentOffset = FragmentOffset & 0xFF1F;
                _timeToLive = reader.ReadByte();
                _protocol = reader.ReadByte();
                _headerChecksum = Bits.Read16(reader);
                // The value is masked into a long so addresses at or above 0x80000000 stay
                // positive instead of turning negative.
                _sourceAddress = reader.ReadInt32() & Convert.ToInt64(uint.MaxValue);
                _destinationAddress = reader.ReadInt32() & Convert.ToInt64(uint.MaxValue);
            }

            // The advance uses the declared header length, not the 20 bytes read, so any IP
            // options are skipped; count then holds the bytes after the header.
            index += HeaderLengthInBytes;
            count -= HeaderLengthInBytes;
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Gets the size (in bytes) of an IP header.
        /// </summary>
        /// <param name="bytes">Binary data received from a network host.</param>
        /// <param name="index">Index of first byte in the ICMP message.</param>
        /// <param name="count">Number of bytes in the ICMP message.</param>
        /// <returns>The size (in bytes) if the IP header.</returns>
        public static int GetHeaderLengthInBytes(byte[] bytes, int index, int count)
        {
            if (count < 20)
            {
                throw new IcmpException("The message is too small to have an IP header");
            }

            // This only peeks at the first byte and does not advance any index; the length is in
            // bytes, for example 5 * 4 = 20.
            byte headerLength = Convert.ToByte(bytes[index] & 0xf);
            return headerLength * 4;
        }

        #endregion
    }
}
