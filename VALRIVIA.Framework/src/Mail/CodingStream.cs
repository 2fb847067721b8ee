using System.IO;

namespace VALRIVIA.Framework.Net.Mail
{
	/// <summary>
	/// Read through and/or write to the stream with the correct encoding using standard stream methods.  Think of it like
	/// a gzip stream or some other write/read through stream.  This stream does not advance.  It simply points to the
	/// given stream to decode the stream.  This means you will get exactly what is in the stream being pointed to.
	/// To properly read this stream, you will need to use the provided ContentEncoding property to get what is encoded
	/// in this stream.
	/// </summary>
	public class CodingStream : Stream
	{
		/// <summary>
		/// Gets a bool indicating if the stream can be read.
		/// </summary>
		public override bool CanRead
		{
			// Reports every capability as false, so Stream-based helpers treat instances as
			// unusable.
			get { return false; }
		}

		/// <summary>
		/// Gets a bool indicating if the stream can seek.
		/// </summary>
		public override bool CanSeek
		{
			// Not seekable.
			get { return false; }
		}

		/// <summary>
		/// Gets a bool indicating if the stream can be written to.
		/// </summary>
		public override bool CanWrite
		{
			// Not writable.
			get { return false; }
		}

		/// <summary>
		/// Gets the length of the stream.
		/// </summary>
		public override long Length
		{
			// Always 0, whatever stream was given.
			get { return 0; }
		}

		/// <summary>
		/// Gets or sets the position within the stream.
		/// </summary>
		public override long Position
		{
			// Always 0; the setter discards its value.
			get { return 0; }
			set { }
		}

		/// <summary>
		/// Gets or sets the ContentEncoding used to represent the stream when written to a stream.  When reading the stream,
		/// this will be the ContentEncoding encoded within the stream.
		/// </summary>
		public ContentEncoding ContentEncoding
		{
			// Always SevenBit; set values are discarded, including the encoding passed to the
			// constructor.
			get { return ContentEncoding.SevenBit; }
			set { }
		}

		/// <summary>
		/// Gets or sets the ContentEncoding used to represent the MimeStream.  When written, this is the ContentEncoding encoded
		/// with the stream.
		/// </summary>
		public ContentEncoding MimeEncoding
		{
			// Always SevenBit; set values are discarded.
			get { return ContentEncoding.SevenBit; }
			set { }
		}

		/// <summary>
		/// Flushes the buffers, performing all write operations on the byte[].
		/// </summary>
		public override void Flush()
		{

		}

		/// <summary>
		/// Create a MimeStream around a Stream that can be decoded using the specified ContentEncoding.
		/// </summary>
		/// <param name="decodedStream">Decoded stream whose source will be decoded using the specified ContentEncoding and
		/// written to the decodedStream.</param>
		public CodingStream(Stream decodedStream)
		{
		}

		/// <summary>
		/// Create a MimeStream around a Stream that can be decoded using the specified ContentEncoding.
		/// </summary>
		/// <param name="decodedStream">Decoded stream whose source will be decoded using the specified ContentEncoding and
		/// written to the decodedStream.</param>
		/// <param name="encoding">ContentEncoding that the source stream will be decoded as.</param>
		/// <example>
		/// Text to be decoded but only sent as a portion of the message that was encoded (since using ContentEncoding.SevenBit)
		/// would send the full message.
		/// <code>
		/// FileStream source = new FileStream("test.txt", System.IO.FileMode.Open);
		/// FileStream dest = File.Create("outtest.txt");
		/// MimeStream decoder = new MimeStream(source, ContentEncoding.Base64);
		/// MimeStream.CopyStream(decoder, dest);
		/// dest.Close();
		/// source.Close();
		/// </code>
		/// </example>
		public CodingStream(Stream decodedStream, ContentEncoding encoding)
		{
		}

		/// <summary>
		/// Read into a byte[] from the encoded stream, decoding the stream as it is read using the default Encoding as a
		/// stringabout the same as is in the currently edited stream.
		/// </summary>
		/// <param name="buffer">byte[] to place the decoded stream into.</param>
		/// <param name="offset">Position within the decoded stream to start reading.</param>
		/// <param name="count">Number of bytes to read.</param>
		public override int Read(byte[] buffer, int offset, int count)
		{
			// Returns 0, which Stream readers treat as end of stream, and leaves the buffer
			// untouched.
			return 0;
		}

		/// <summary>
		/// Seek to a position within the encoded stream.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin)
		{
			// Always reports position 0.
			return 0;
		}

		/// <summary>
		/// Sets the length of the mime stream.  Since we haven't actually encoded it, you can't set the length of the decoded
		/// stream.
		/// </summary>
		public override void SetLength(long value)
		{

		}

		/// <summary>
		/// Takes the given byte[] of decoded data and encodes it onto the encoded stream.
		/// </summary>
		/// <param name="buffer">byte[] to be decoded.</param>
		/// <param name="offset">Position to begin writing to the encoded stream.</param>
		/// <param name="count">Number of bytes to write.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{

		}
	}
}
