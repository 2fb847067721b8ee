/*
 * Reads and writes 16- and 32-bit integers most significant byte first, whatever the host's byte
 * order.
 */
using System;
using System.IO;

namespace VALRIVIA.Framework.Net.Icmp
{
	class Bits
	{
		public static int Read16(BinaryReader reader)
		{
			return (reader.ReadByte() << 8) + reader.ReadByte();
		}

		public static int Read32(BinaryReader reader)
		{
			// A first byte of 0x80 or more lands in the sign bit and gives a negative int.
			return (reader.ReadByte() << 24) + (reader.ReadByte() << 16) + (reader.ReadByte() << 8) + reader.ReadByte();
		}

		public static int To16(int value)
		{
			return value & 0xFFFF;
		}

		public static void Write16(BinaryWriter writer, int value)
		{
			// Masking to 0..255 keeps Convert.ToByte from overflowing.
			writer.Write(Convert.ToByte((value >> 8) & 0xFF));
			writer.Write(Convert.ToByte((value >> 0) & 0xFF));
		}

		public static void Write32(BinaryWriter writer, int value)
		{
			writer.Write(Convert.ToByte((value >> 24) & 0xFF));
			writer.Write(Convert.ToByte((value >> 16) & 0xFF));
			writer.Write(Convert.ToByte((value >> 8) & 0xFF));
			writer.Write(Convert.ToByte((value >> 0) & 0xFF));
		}
	}
}
