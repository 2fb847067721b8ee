using System;
using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Defines a parameter problem message that is associated with the Internet Control Message Protocol (ICMP).
    /// Datagrams can sometimes arrive at their destination with errors in their IP headers that render them
    /// unprocessable.
    /// </summary>
    /// <remarks>
    /// Numerous error conditions can occur in the processing of datagrams as they are routed to their
    /// destination. These error conditions are reported back to the sender by way of an ICMP parameter problem 
    /// message. In some cases the IP options (such as source route) may be ignored or unsupported by gateway 
    /// or host. In such cases a parameter problem message is used to report the problem.
    /// An ICMP parameter problem message can be generated in response to a datagram to convey that a reason for
    /// discarding a datagram was that the parameter is erroneous.
    /// </remarks>
    public class ParameterProblemMessage : IcmpMessage
    {
        #region Fields
        
        private byte _pointer;
        private byte[] _unused = new byte[3];
        private byte[] _data;

        #endregion
        
        #region Properties

        /// <summary>
        /// Gets or sets a pointer to the octet in the original datagram's header where the problem was detected.
        /// </summary>
        public byte Pointer
        {
            get { return _pointer; }
            set { _pointer = value; }
        }

        /// <summary>
        /// Gets or sets The Internet header plus the first 64 bits of the original datagram's data.
        /// </summary>
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a parameter problem message.
        /// </summary>
        public ParameterProblemMessage()
        {
            MessageType = (byte)Icmp.MessageTypes.ParameterProblem;
        }

        /// <summary>
        /// Initializes a parameter problem message from binary data received from a network host.
        /// </summary>
        public ParameterProblemMessage(byte[] bytes, ref int index, ref int count)
            : base(bytes, ref index, ref count)
        {
            // A type other than 12 is rejected before any body byte is read.
            if (MessageType != (byte)Icmp.MessageTypes.ParameterProblem)
            {
                throw new IcmpException("The message is not a parameter problem message.");
            }

            // The 4 fixed bytes are the pointer byte and 3 unused bytes; anything after them is
            // the original datagram data.
            if (count < 4)
            {
                throw new IcmpException("The parameter problem message is too small.");
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
            {
                _pointer = reader.ReadByte();
                _unused = reader.ReadBytes(3);

                // Data stays null when the message carries nothing past the fixed 4 bytes.
                if (count > 4)
                {
                    _data = reader.ReadBytes(count - 4);
                }
            }

            // The rest of the buffer is consumed by this message.
            index += count;
            count = 0;

            if (CalculateChecksum() != 0)
            {
                throw new IcmpException("The parameter problem message checksum is invalid.");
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

            // The pointer and the 3 unused bytes are packed into one 4-byte block so they sum as
            // two 16-bit words in wire order.
            byte[] b = new byte[4];
            b[0] = _pointer;
            Array.Copy(_unused, 0, b, 1, _unused.Length);
            sum += AddBytes(b);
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
            // The checksum is computed first so the base header written next contains it.
            Checksum = 0;
            Checksum = CalculateChecksum();
            byte[] bytes = base.ToByteArray();
            int totalBytes = bytes.Length + 4;

            // Null data adds no bytes; only the 4 fixed bytes follow the header.
            if (_data != null)
            {
                totalBytes += _data.Length;
            }

            byte[] all = new byte[totalBytes];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(all)))
            {
                writer.Write(bytes);
                writer.Write(_pointer);
                writer.Write(_unused);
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
