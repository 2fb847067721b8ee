/*
 * Models the 48-byte NTP packet as one 32-bit flags word, three 32-bit fields and four 64-bit
 * timestamps, and turns it into wire bytes and back in big-endian order. Timestamps are 64-bit
 * values whose upper 32 bits count seconds since 1 January 1900 and whose lower 32 bits hold the
 * fraction of a second. NetworkTimeClient builds a request with the default constructor, sets
 * TransmitTimestamp and sends ToByteArray. It then parses the reply with the byte constructor and
 * adds CalculateLocalClockOffset to the current time, so the offset methods must run right after
 * the reply arrives, since they read DateTime.UtcNow as the arrival time.
 */
using System;
using System.Collections.Specialized;
using System.IO;

namespace VALRIVIA.Framework.Net.InternetTime
{
	/// <summary>
	/// This class encapsulates a NTP message.
	/// </summary>
	internal class NTPMessage
	{
		#region Static fields

		/// <summary>
		/// The sections are chained from the low bits up: precision takes bits 0-7, poll 8-15,
		/// stratum 16-23, mode 24-26, version 27-29 and leap indicator 30-31, which fills all 32
		/// bits.
		/// </summary>
		private static readonly BitVector32.Section _precision =
			BitVector32.CreateSection(0xff);

		private static readonly BitVector32.Section _poll =
			BitVector32.CreateSection(0xff, _precision);

		private static readonly BitVector32.Section _stratum =
			BitVector32.CreateSection(0xff, _poll);

		private static readonly BitVector32.Section _mode =
			BitVector32.CreateSection(0x7, _stratum);

		/// <summary>
		/// A maximum of 4 needs three bits, so any version up to 7 fits in the section.
		/// </summary>
		private static readonly BitVector32.Section _versionNumber =
			BitVector32.CreateSection(0x4, _mode);

		private static readonly BitVector32.Section _leapIndicator =
			BitVector32.CreateSection(0x03, _versionNumber);

		#endregion

		#region Constants

		public const long HundredNanoSecondsPerSecond = 10000000;

		/// <summary>
		/// Four 4-byte fields plus four 8-byte timestamps add up to these 48 bytes.
		/// </summary>
		public const int NTPMessageLength = 48;

		#endregion

		#region Constructors

		public NTPMessage()
		{
			_flags = new BitVector32();

			LeapIndicator = (int)NTPLeapIndicator.Alarm;
			VersionNumber = 4;
			Mode = (int)NTPMode.Client;
			Stratum = 0;
		}

		public NTPMessage(byte[] bytes, int length)
		{
			_flags = new BitVector32();

			using (MemoryStream ms = new MemoryStream(bytes))
			{
				using (BinaryReader br = new BinaryReader(ms))
				{

					// Read in the same order that ToByteArray writes. The first wire byte ends up
					// in the top bits of the flags word, so it holds the leap indicator, version
					// and mode.
					_flags = new BitVector32(ReadBigEndianInt(br));

					_rootDelay = ReadBigEndianInt(br);
					_rootDispersion = ReadBigEndianInt(br);
					_referenceId = ReadBigEndianInt(br);
					_referenceTimestamp = ReadBigEndianUlong(br);
					_originateTimestamp = ReadBigEndianUlong(br);
					_receiveTimestamp = ReadBigEndianUlong(br);
					_transmitTimestamp = ReadBigEndianUlong(br);
				}
			}
		}

		#endregion

		#region Properties

		#region Public

		public int LeapIndicator
		{
			get { return _flags[_leapIndicator]; }
			set { _flags[_leapIndicator] = value; }
		}

		public int Mode
		{
			get { return _flags[_mode]; }
			set { _flags[_mode] = value; }
		}

		public ulong OriginateTimestamp
		{
			get { return _originateTimestamp; }
			set { _originateTimestamp = value; }
		}

		public int Poll
		{
			get { return _flags[_poll]; }
			set { _flags[_poll] = value; }
		}

		public int Precision
		{
			get { return _flags[_precision]; }
			set { _flags[_precision] = value; }
		}

		public ulong ReceiveTimestamp
		{
			get { return _receiveTimestamp; }
			set { _receiveTimestamp = value; }
		}

		public int ReferenceId
		{
			get { return _referenceId; }
			set { _referenceId = value; }
		}
	
		public ulong ReferenceTimestamp
		{
			get { return _referenceTimestamp; }
			set { _referenceTimestamp = value; }
		}

		public int RootDelay
		{
			get { return _rootDelay; }
			set { _rootDelay = value; }
		}

		public int RootDispersion
		{
			get { return _rootDispersion; }
			set { _rootDispersion = value; }
		}

		public int Stratum
		{
			get { return _flags[_stratum]; }
			set { _flags[_stratum] = value; }
		}

		public ulong TransmitTimestamp
		{
			get { return _transmitTimestamp; }
			set { _transmitTimestamp = value; }
		}

		public int VersionNumber
		{
			get { return _flags[_versionNumber]; }
			set { _flags[_versionNumber] = value; }
		}

		#endregion

		#endregion

		#region Methods

		/// <summary>
		/// Computes ((T2 - T1) + (T3 - T4)) / 2 in NTP units, with T4 taken as now. For example,
		/// originate 100 s, receive 105 s, transmit 105 s and now 102 s give (5 + 3) / 2 = 4
		/// seconds. A receive time earlier than the originate time wraps as a ulong, and the cast
		/// to long turns it back into a negative difference.
		/// </summary>
		public long CalculateLocalClockOffset()
		{
			ulong currentTime = NTPMessage.Convert(DateTime.UtcNow);
			return ((long)(ReceiveTimestamp - OriginateTimestamp) + 
				(long)(TransmitTimestamp - currentTime)) / 2;
		}

		public long CalculateRoundtripDelay()
		{
			return System.Convert.ToInt64(
				Convert(DateTime.UtcNow) - 
				OriginateTimestamp - 
				(ReceiveTimestamp - TransmitTimestamp));
		}

		static public ulong Convert(DateTime dateTime)
		{
			// 1/1/1900
			return NTPMessage.Convert((dateTime - new DateTime(1900, 1, 1)));
		}

		/// <summary>
		/// For 1.5 s the 15,000,000 ticks split into 1 second and 5,000,000 leftover ticks. The
		/// leftover scales to about 0.5 * UInt32.MaxValue, giving (1 &lt;&lt; 32) | 0x80000000. The
		/// float math keeps only about 24 bits of the fraction, and seconds beyond UInt32.MaxValue
		/// (or a negative span) make ToUInt32 throw OverflowException.
		/// </summary>
		static public ulong Convert(TimeSpan timeSpan)
		{
			// 1/1/1900
			uint seconds = 
				System.Convert.ToUInt32(
				   (ulong)timeSpan.Ticks / (ulong)HundredNanoSecondsPerSecond);

			uint fraction = 
				System.Convert.ToUInt32(
					System.Convert.ToSingle(
					System.Convert.ToUInt64(timeSpan.Ticks) - 
					System.Convert.ToUInt64(seconds *  HundredNanoSecondsPerSecond))/
					((float) HundredNanoSecondsPerSecond) * 
					(float)UInt32.MaxValue);

			return ((ulong)seconds << 32) | fraction;
		}

		static public DateTime ConvertToDateTime(ulong ntpTimestamp)
		{
			// 1/1/1900
			DateTime dateTime = new DateTime(1900, 1, 1);
			return dateTime + ConvertToTimeSpan(ntpTimestamp);
		}

		/// <summary>
		/// Reverses Convert with the same float scaling. A fraction of 0x80000000 becomes about
		/// 5,000,000 ticks, which is half a second.
		/// </summary>
		static public TimeSpan ConvertToTimeSpan(ulong ntpTimestamp)
		{
			ulong seconds = ntpTimestamp >> 32;
			ulong fraction = System.Convert.ToUInt64(System.Convert.ToInt64(ntpTimestamp & 0xffffffff));

			long span = System.Convert.ToInt64(seconds * System.Convert.ToUInt64(HundredNanoSecondsPerSecond));
			return new TimeSpan(span + System.Convert.ToInt64( System.Convert.ToSingle(fraction) / 
				((float) UInt32.MaxValue) * 
				((float) HundredNanoSecondsPerSecond)));
		}

		private int ReadBigEndianInt(BinaryReader reader)
		{
			// If fewer than four bytes are left in the stream, ReadBytes returns a shorter array
			// and BitConverter.ToInt32 throws.
			byte[] bytes = reader.ReadBytes(4);
			if (BitConverter.IsLittleEndian)
				Array.Reverse(bytes);
			return BitConverter.ToInt32(bytes, 0);
		}

		private ulong ReadBigEndianUlong(BinaryReader reader)
		{
			byte[] bytes = reader.ReadBytes(8);
			if (BitConverter.IsLittleEndian)
				Array.Reverse(bytes);
			return BitConverter.ToUInt64(bytes, 0);
		}

		/// <summary>
		/// Converts an NTPMessage object to an array of bytes suitable 
		/// for transmission over a Stream (such as the stream offered
		/// by a System.Net.Socket.NetworkStream)
		/// </summary>
		public byte[] ToByteArray()
		{
			// The MemoryStream wraps this fixed array and cannot grow, so the writes below must
			// total exactly 48 bytes.
			byte[] bytes = new byte[NTPMessageLength];

			using (MemoryStream ms = new MemoryStream(bytes))
			{
				using (BinaryWriter writer = new BinaryWriter(ms))
				{

					WriteBigEndian(writer, _flags.Data);

					WriteBigEndian(writer, _rootDelay);
					WriteBigEndian(writer, _rootDispersion);
					WriteBigEndian(writer, _referenceId);

					WriteBigEndian(writer, _referenceTimestamp);
					WriteBigEndian(writer, _originateTimestamp);
					WriteBigEndian(writer, _receiveTimestamp);
					WriteBigEndian(writer, _transmitTimestamp);
				}
			}

			return bytes;
		}

		private void WriteBigEndian(BinaryWriter writer, int value)
		{
			byte[] bytes = BitConverter.GetBytes(value);
			if (BitConverter.IsLittleEndian)
				Array.Reverse(bytes);
			writer.Write(bytes);
		}

		private void WriteBigEndian(BinaryWriter writer, ulong value)
		{
			byte[] bytes = BitConverter.GetBytes(value);
			if (BitConverter.IsLittleEndian)
				Array.Reverse(bytes);
			writer.Write(bytes);
		}

		#endregion

		#region Private

		/// <summary>
		/// Holds the first 32-bit word of the packet; the BitVector32 sections above read and write
		/// its parts.
		/// </summary>
		private BitVector32 _flags;

		private ulong _originateTimestamp;

		private ulong _receiveTimestamp;
		
		// IPv4 stratum 1 = 4-character right justified, zero-padded ASCII string
		// else 32-bit Internet address
		private int _referenceId;

		// time when system clock was last set or corrected,
		// in NTP 64-bit timestamp format
		private ulong _referenceTimestamp;

		private int _rootDelay;
		private int _rootDispersion;
		private ulong _transmitTimestamp;

		#endregion
	}
}
