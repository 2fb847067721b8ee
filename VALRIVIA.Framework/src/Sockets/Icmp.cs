using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace VALRIVIA.Framework.Net.Sockets
{
    /// <summary>
    /// Read-only outcome of one echo request; ResponseTime is stored as given, with no unit implied
    /// here.
    /// </summary>
    public class EchoResult
    {
        #region Members

        private byte[] _data;
        private string _remoteAddress;
        private int _responseTime;
        private int _sequence;
        private IPStatus _status;
        private string _targetAddress;
        private int _ttl;

        #endregion

        #region Properties
        public byte[] Data
        {
            get { return this._data; }
        }

        public string RemoteAddress
        {
            get { return this._remoteAddress; }
        }

        public int ResponseTime
        {
            get { return this._responseTime; }
        }

        public int Sequence
        {
            get { return this._sequence; }
        }

        public IPStatus Status
        {
            get { return this._status; }
        }

        public string TargetAddress
        {
            get { return this._targetAddress; }
        }

        public int TTL
        {
            get { return this._ttl; }
        }

        #endregion

        #region Constructors

        internal EchoResult(string targetAddress, string remoteAddress, int ttl, int sequence, int responseTime,  byte[] data, IPStatus status)
        {
            this._targetAddress = targetAddress;
            this._remoteAddress = remoteAddress;
            this._ttl = ttl;
            this._sequence = sequence;
            this._responseTime = responseTime;
            this._data = data;
            this._status = status;
        }

        #endregion
    }

    /// <summary>
    /// Represents an ICMP object.
    /// </summary>
    public class Icmp
    {
        #region Members

        private byte _type;
        private byte _code;
        private UInt16 _checkSum;
        private UInt16 _id;
        private UInt16 _sequenceNumber;
        private byte[] _echoData;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the ICMP type of this object.
        /// </summary>
        public byte Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        /// <summary>
        /// Gets or sets the ICMP code of this object.
        /// </summary>
        public byte Code
        {
            get { return this._code; }
            set { this._code = value; }
        }

        /// <summary>
        /// Gets or sets the checksum of this object.
        /// </summary>
        public UInt16 CheckSum
        {
            get { return this._checkSum; }
            set { this._checkSum = value; }
        }

        /// <summary>
        /// Gets or sets the id of this object.
        /// </summary>
        public UInt16 ID
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Gets or sets the sequence number of this object.
        /// </summary>
        public UInt16 SequenceNumber
        {
            get { return this._sequenceNumber; }
            set { this._sequenceNumber = value; }
        }

        /// <summary>
        /// Gets or sets the message data of the ICMP object.
        /// </summary>
        public byte[] EchoData
        {
            get { return this._echoData; }
            set { this._echoData = value; }
        }

        /// <summary>
        /// Gets the size of the ICMP packet in bytes.
        /// </summary>
        public int PacketSize
        {
            // Always 8 plus the echo data length. Example: 32 data bytes gives 40.
            get
            {
                int size = 0;

                byte[] type = new byte[1];
                type[0] = this._type;

                byte[] _type = type;

                size += _type.Length;

                byte[] code = new byte[1];
                code[0] = this._code;

                byte[] _code = code;

                size += _code.Length;

                byte[] checksum = BitConverter.GetBytes(this._checkSum);

                size += checksum.Length;

                byte[] id = BitConverter.GetBytes(this._id);

                size += id.Length;

                byte[] seq = BitConverter.GetBytes(this._sequenceNumber);

                size += seq.Length;

                if (this._echoData != null)
                {
                    size += this._echoData.Length;
                }

                return size;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the checksum of the ICMP packet, by converting it to an array of unsigned short integers,
        /// then passing each unsigned short integer to an algorithm to decide the checksum
        /// based on all values in the array.
        /// </summary>
        /// <returns>Unsigned short integer representing the checksum.</returns>
        public UInt16 GetCheckSum()
        {
            // Includes the current CheckSum field, so it must be zero when computing a fresh
            // checksum.
            byte[] data = this.ToByteArray();

            int i = this.PacketSize;
            double num1 = Convert.ToDouble(i);
            int num2 = Convert.ToInt32(Math.Ceiling((double)(num1 / 2)));

            // Odd lengths are padded with a zero byte so the last 16-bit word is complete.
            // Example: 41 bytes become 21 words.
            if (data.Length < num2 * 2)
                Array.Resize(ref data, num2 * 2);

            UInt16[] temp = new UInt16[num2];

            int pos = 0;

            for (int j = 0; j <= (num2 - 1); j++)
            {
                // BitConverter reads in machine byte order; the one's complement sum gives the
                // same bytes either way.
                temp[j] = BitConverter.ToUInt16(data, pos);
                pos += 2;
            }

            return DecisionCheckSum(temp, num2);
        }

        /// <summary>
        /// One's complement sum of 16-bit words, inverted.
        /// </summary>
        private UInt16 DecisionCheckSum(UInt16[] buffer, int size)
        {
            int cksum = 0;
            int ptr = 0;

            while (size > 0)
            {
                cksum += Convert.ToInt32(buffer[ptr]);

                ptr++;

                size--;
            }

            // Folds carries from the high 16 bits back in twice, so the final value fits in 16
            // bits. Example: 0x1FFFE folds to 0xFFFF.
            cksum = (cksum >> 16) + (cksum & 0xFFFF);

            cksum += (cksum >> 16);

            return Convert.ToUInt16(~cksum & 0xFFFF);
        }

        /// <summary>
        /// Converts the ICMP object into a byte array.
        /// </summary>
        /// <returns>Byte array that represents the ICMP object.</returns>
        public byte[] ToByteArray()
        {
            List<byte> data = new List<byte>();

            byte[] type = new byte[1];
            type[0] = this._type;

            byte[] _type = type;
            data.AddRange(_type);

            byte[] code = new byte[1];
            code[0] = this._code;

            byte[] _code = code;
            data.AddRange(_code);

            // BitConverter writes these fields in machine byte order, not network order.
            byte[] checksum = BitConverter.GetBytes(this._checkSum);
            data.AddRange(checksum);

            byte[] id = BitConverter.GetBytes(this._id);
            data.AddRange(id);

            byte[] seq = BitConverter.GetBytes(this._sequenceNumber);
            data.AddRange(seq);

            if (this._echoData != null)
            {
                // Copies the echo data so the array returned does not share storage with EchoData.
                byte[] eData = new byte[0];
                Array.Resize(ref eData, this._echoData.Length);

                Array.Copy(this._echoData, eData, this._echoData.Length);

                data.AddRange(eData);
            }

            return data.ToArray();
        }

        #endregion
    }
}
