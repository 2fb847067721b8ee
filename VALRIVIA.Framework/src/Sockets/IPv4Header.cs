using System;

namespace VALRIVIA.Framework.Net.Sockets
{
    /// <summary>
    /// IPv4ヘッダを操作するクラスです。
    /// </summary>
    public class Ipv4Header
    {
        private byte _version;
        private byte _headerLength;
        private byte _serviceType;
        private ushort _packetLength;
        private ushort _identifier;
        private byte _flag;
        private ushort _fragmentOffset;
        private byte _ttl;
        private byte _protocolNumber;
        private ushort _headerCheckSum;
        private uint _sourceAddress;
        private uint _destinationAddress;
        private byte[] _options;

        /// <summary>
        /// バージョンを取得または設定します。
        /// </summary>
        public byte Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// ヘッダ長を取得または設定します。
        /// </summary>
        public byte HeaderLength
        {
            get { return _headerLength; }
            set { _headerLength = value; }
        }

        /// <summary>
        /// サービスタイプを取得または設定します。
        /// </summary>
        public byte ServiceType
        {
            get { return _serviceType; }
            set { _serviceType = value; }
        }

        /// <summary>
        /// パケット長を取得または設定します。
        /// </summary>
        public ushort PacketLength
        {
            get { return _packetLength; }
            set { _packetLength = value; }
        }

        /// <summary>
        /// 識別番号（フラグメント用）を取得または設定します。
        /// </summary>
        public ushort Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }

        /// <summary>
        /// フラグを取得または設定します。
        /// </summary>
        public byte Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        /// <summary>
        /// フラグメントオフセットを取得または設定します。
        /// </summary>
        public ushort FlagmentOffset
        {
            get { return _fragmentOffset; }
            set { _fragmentOffset = value; }
        }

        /// <summary>
        /// TTLを取得または設定します。
        /// </summary>
        public byte TTL
        {
            get { return _ttl; }
            set { _ttl = value; }
        }

        /// <summary>
        /// プロトコル番号を取得または設定します。
        /// </summary>
        public byte ProtocolNumber
        {
            get { return _protocolNumber; }
            set { _protocolNumber = value; }
        }

        /// <summary>
        /// ヘッダチェックサムを取得または設定します。
        /// </summary>
        public ushort HeaderCheckSum
        {
            get { return _headerCheckSum; }
            set { _headerCheckSum = value; }
        }

        /// <summary>
        /// 送信元IPアドレスを取得または設定します。
        /// </summary>
        public uint SourceAddress
        {
            get { return _sourceAddress; }
            set { _sourceAddress = value; }
        }

        /// <summary>
        /// 送信先IPアドレスを取得または設定します。
        /// </summary>
        public uint DestinationAddress
        {
            get { return _destinationAddress; }
            set { _destinationAddress = value; }
        }

        /// <summary>
        /// オプションを取得または設定します。
        /// </summary>
        public byte[] Options
        {
            get { return _options; }
            set { _options = value; }
        }

        /// <summary>
        /// <see cref="Ipv4Header"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public Ipv4Header()
        {
        }

        /// <summary>
        /// <see cref="Ipv4Header"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="buffer">IPv4ヘッダのバイト配列。</param>
        public Ipv4Header(byte[] buffer)
        {
            // A buffer shorter than the 20-byte fixed header leaves every field at its default
            // value instead of throwing.
            if (buffer.Length < 20) return;

            // Byte 0 holds the version in its high nibble and the header length in its low nibble;
            // for 0x45 that gives version 4 and length 5. The length counts 32-bit words, so 5
            // means 20 bytes.
            _version = Convert.ToByte(buffer[0] / 16);
            _headerLength = Convert.ToByte(buffer[0] % 16);
            _serviceType = buffer[1];
            
            byte[] temp = new byte[2];
            Array.Copy(buffer, 2, temp, 0, temp.Length);
            // The two bytes are combined in network order whatever the host byte order is;
            // bytes 0x00 0x3C give 60.
            _packetLength = (ushort)((temp[0] << 8) | temp[1]);

            temp = new byte[2];
            Array.Copy(buffer, 4, temp, 0, temp.Length);
            _identifier = (ushort)((temp[0] << 8) | temp[1]);
            // Flags and fragment offset share bytes 6 and 7, which are combined big-endian here,
            // like the packet length, identifier and checksum. The top 3 bits are the flags and the low 13 bits
            // the offset; 0x40 0x00 gives flag 2 and offset 0.
            string x = Convert.ToString(buffer[6] * 256 + buffer[7], 2);
            // Padding to 16 digits keeps the 3-bit split correct when the leading bits are zero.
            x = x.PadLeft(16, '0');
            _flag = Convert.ToByte(x.Substring(0, 3), 2);
            _fragmentOffset = Convert.ToUInt16(x.Substring(3), 2);
            
            _ttl = buffer[8];
            _protocolNumber = buffer[9];

            temp = new byte[2];
            Array.Copy(buffer, 10, temp, 0, temp.Length);
            _headerCheckSum = (ushort)((temp[0] << 8) | temp[1]);

            temp = new byte[4];
            Array.Copy(buffer, 12, temp, 0, temp.Length);
            // The addresses are read in host byte order as well, so they do not compare equal to
            // IPAddress values built from network-order integers.
            _sourceAddress = BitConverter.ToUInt32(temp, 0);

            temp = new byte[4];
            Array.Copy(buffer, 16, temp, 0, temp.Length);
            _destinationAddress = BitConverter.ToUInt32(temp, 0);

            // Options take every byte after the first 20, whatever HeaderLength says. With exactly
            // 20 bytes, Options stays null.
            if (buffer.Length > 20)
            {
                Array.Resize(ref _options, buffer.Length - 20);
                Array.Copy(buffer, 20, Options, 0, _options.Length);
            }
        }
    }
}
