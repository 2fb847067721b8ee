using System;
using System.IO;
using System.Text;

namespace VALRIVIA.Framework.Net.Mail
{
	/// <summary>
	/// A single email message.
	/// </summary>
	public class MessageStream : Stream
	{
		/// <summary>
		/// Defaults to the system ANSI code page's body name.
		/// </summary>
		private string _charset = System.Text.Encoding.Default.BodyName;
		private string _contentType = string.Empty;
		private string _date = string.Empty;
		private string _fullcontentType = string.Empty;
		private string _mailer = string.Empty;
		private string _mimeBoundary = string.Empty;
		private MessagePriority _priority = MessagePriority.Normal;
		private string _returnReceiptTo = string.Empty;
		private string _subject = string.Empty;
		private string _text = string.Empty;
		private string _type = string.Empty;

		#region Constructors

		/// <summary>
		/// Creates an empty MessageStream for construction with no memory stream usage unless needed as set by
		/// the file size.
		/// </summary>
		public MessageStream()
		{
		}

		/// <summary>
		/// Creates an empty MessageStream for construction.  
		/// </summary>
		/// <param name="useMemoryStreams">Whether to use memory streams instead of file streams where memory streams
		/// will increase performance at the expense of memory.  This also means that the data will not be
		/// saved to the file system.</param>
		public MessageStream(bool useMemoryStreams)
		{
		}

		/// <summary>
		/// Creates a MessageStream built off the contents of a file.
		/// </summary>
		/// <param name="htmlFileName">File some contents of which will be used to send as the message.</param>
		public MessageStream(string htmlFileName)
		{
		}

		/// <summary>
		/// Create a SmtpMessage from an input message stream.
		/// </summary>
		/// <param name="message">Stream containing the message contents.</param>
		public MessageStream(Stream message)
		{

		}

		/// <summary>
		/// Create a SmtpMessage from an input message stream.
		/// </summary>
		/// <param name="message">Stream containing the message contents.</param>
		/// <param name="useMemoryStreams">Whether to use memory streams instead of file streams where memory streams
		/// will increase performance at the expense of memory.  This also means that the data will not be
		/// saved to the file system.</param>
		public MessageStream(Stream message, bool useMemoryStreams)
		{
		}

		/// <summary>
		/// Create a SmtpMessage from an input html stream.
		/// </summary>
		/// <param name="html">Stream containing the html.</param>
		/// <param name="baseDirectory">Base directory that html parser should look at to find all html referenced files..</param>
		public MessageStream(Stream html, string baseDirectory)
		{
			
		}
		/// <summary>
		/// Used to copy a MessageStream seamlessly to a new MessageStream.
		/// </summary>
		public MessageStream Clone()
		{
			// Shallow copy: the header, address lists and attachments are shared with the
			// original.
			return (MessageStream) MemberwiseClone();
		} 

		#endregion

		#region Properties

		/// <summary>
		/// Never assigned, so Attachments, NonMime, Parts and ReturnPath return null.
		/// </summary>
		private Attachments _attachments;
		private MailAddresses _bcc;
		private MailAddresses _cc;
		private bool _encodingError;
		private MailAddress _from;
		private MailHeader _header;
		/// <summary>
		/// _length and _position start at 0 and are changed only through the Position setter.
		/// </summary>
		private long _length;
		private NonMime _nonMime;
		private Parts _parts;
		private long _position;
		private MailAddress _replyTo;
		private MailAddress _returnPath;
		private MailAddresses _to;
		private bool _utf8Encoded;

		/// <summary>
		/// Collection of the attachments sent with this message.
		/// </summary>
		public Attachments Attachments
		{
			get { return _attachments; }
		}

		/// <summary>
		/// MailAddresses object containing the to, cc, and bcc addresses for this message.  If this is not null, SmtpMessage will take used the set bcc addresses.
		/// </summary>
		public MailAddresses BCC
		{
			get { return _bcc; }
			set { _bcc = value; }
		}

		/// <summary>
		/// Gets a bool indicating if this stream can be read from.
		/// </summary>
		/// <remarks>This will return false if at the end of the stream.</remarks>
		public override bool CanRead
		{
			get
			{
				// A new instance has Position and Length both 0, so CanRead is false while
				// CanWrite is true.
				if (Position < Length) 
					return true;

				return false;
			}
		}


		/// <summary>
		/// Gets a bool indicating if this stream can be sought.
		/// </summary>
		public override bool CanSeek
		{
			// Seek and SetLength throw NotSupportedException to match this.
			get { return false; }
		}

		/// <summary>
		/// Gets a bool indicating if this stream can be written to.
		/// </summary>
		/// <remarks>This will return true only at the end of the stream.</remarks>
		public override bool CanWrite
		{
			get
			{
				// Only true at the end of the stream; setting Position past Length makes both
				// CanRead and CanWrite false.
				if (Position == Length) 
					return true;

				return false;
			}
		}
		/// <summary>
		/// MailAddresses object containing the CC addresses for this message.  If this is not null, SmtpMessage will take used the set CC addresses.
		/// </summary>
		public MailAddresses CC
		{
			get { return _cc; }
			set { _cc = value; }
		}

		/// <summary>
		/// Character set that will be reported in mail message.  Includes the single quotes.
		/// </summary>
		public string Charset
		{
			get { return _charset; }
			set { _charset = value; }
		}

		/// <summary>
		/// Gets or sets the content type of the current part of the mail message.
		/// </summary>
		public string ContentType
		{
			get { return _contentType; }
			set { _contentType = value; }
		}

		/// <summary>
		/// String used to set the Date header.  Date format should be of the form dd MMM yyyy HH:mm:ss EST.
		/// </summary>
		public string Date
		{
			get { return _date; }
			set { _date = value; }
		}

		/// <summary>
		/// Returns true if there was an error with encoding, false if either no encoding had to be applied or no error occurred.
		/// False if AllowUtf8Encoding is false.
		/// </summary>
		public bool EncodingError
		{
			get { return _encodingError; }
		}

		/// <summary>
		/// MailAddress object containing the source address for this message.  If this is not null, SmtpMessage will take 
		/// used the set Person.
		/// </summary>
		public MailAddress From
		{
			get { return _from; }
			set { _from = value; }
		}

		/// <summary>
		/// Gets the content type of the message as reported from the message stream.
		/// </summary>
		public string FullContentType
		{
			get { return _fullcontentType; }
		}

		/// <summary>
		/// MailHeader object containing the extended mail message headers.
		/// </summary>
		public MailHeader Header
		{
			get { return _header; }
			set { _header = value; }
		}

		/// <summary>
		/// Gets the length of the message stream.
		/// </summary>
		public override long Length
		{
			get { return _length; }
		}

		/// <summary>
		/// X-Mailer header value.
		/// </summary>
		public string Mailer
		{
			get { return _mailer; }
			set { _mailer = value; }
		}

		/// <summary>
		/// String that is used to set a custom MIME boundary.  Leave null or empty if you don't want to use a custom MIME boundary.
		/// </summary>
		public string MimeBoundary
		{
			get { return _mimeBoundary; }
			set { _mimeBoundary = value; }
		}

		/// <summary>
		/// Collection of non MIME headers sent by the server.
		/// </summary>
		public NonMime NonMime
		{
			get { return _nonMime; }
		}

		/// <summary>
		/// Sub-parts of the current mail message.
		/// </summary>
		public Parts Parts
		{
			get { return _parts; }
		}

		/// <summary>
		/// Gets or sets the position within the message stream.
		/// </summary>
		public override long Position
		{
			get { return _position; }
			// Not validated; negative values are accepted.
			set { _position = value; }
		}

		/// <summary>
		/// Message priority.  This property defaults to MessagePriority.Normal with no header created.
		/// </summary>
		public MessagePriority Priority
		{
			get { return _priority; }
			set { _priority = value; }
		}

		/// <summary>
		/// MailAddress object containing the reply-to address.
		/// </summary>
		public MailAddress ReplyTo
		{
			get { return _replyTo; }
			set { _replyTo = value; }
		}

		/// <summary>
		/// MailAddress from the Return-path header
		/// </summary>
		public MailAddress ReturnPath
		{
			get { return _returnPath; }
		}

		/// <summary>
		/// Request messages include a specification of where to send the return receipt
		/// </summary>
		public string ReturnReceiptTo
		{
			get { return _returnReceiptTo; }
			set { _returnReceiptTo = value; }
		}
		/// <summary>
		/// The subject of amessage.
		/// </summary>
		public string Subject
		{
			get { return _subject; }
			set { _subject = value; }
		}
		/// <summary>
		/// Text of a message.
		/// </summary>
		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}
		/// <summary>
		/// MailAddresses object containing the to addresses.  If this is not null, SmtpMessage will take used the set to addresses.
		/// </summary>
		public MailAddresses To
		{
			get { return _to; }
			set { _to = value; }
		}
		/// <summary>
		/// Correct if the contentType is multipart/CHALLENGE or multipart/REPORT.  Value of type= in contentType.
		/// </summary>
		public string Type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Returns true if UTF8 encoding had to be applied at the last object instantiation (Header parsing) or property query
		/// (ToString).  False if not or AllowUtf8Encoding is false.
		/// </summary>
		public bool Utf8Encoded
		{
			get { return _utf8Encoded; }
		}

		#endregion

		# region Methods

		/// <summary>
		/// Closes the stream.
		/// </summary>
		public override void Close()
		{

		}

		/// <summary>
		/// Copies a source stream to a destination stream.
		/// </summary>
		/// <param name="source">Stream to be read into a destination stream.</param>
		/// <param name="destination">Stream to be written into by a source stream.</param>
		public static void CopyStream(Stream source, Stream destination)
		{

		}

		/// <summary>
		/// Disposes of the message.  Also closes the message stream, suspending the server - client 
		/// transaction (if left open or compiled in this constructor).
		/// </summary>
		public void Dispose()
		{

		}

		/// <summary>
		/// Clears all buffers and causes any buffered data to be written to the underlying device.
		/// </summary>
		public override void Flush()
		{

		}

		/// <summary>
		/// Create a stream containing a new email with this email's contents.
		/// </summary>
		/// <param name="text">Optional text to be placed at the top of the new email's contents.</param>
		/// <returns>A new instance of MessageStream.</returns>
		public MessageStream Forward(string text)
		{
			// Defaults to not attaching the original.
			return Forward(text, false);
		}

		/// <summary>
		/// Create a stream containing a new email with this email's contents.
		/// </summary>
		/// <param name="text">Optional text to be placed at the top of the new email's contents.</param>
		/// <param name="attachment">If true, will include the original message as an attachment.</param>
		/// <returns>A new instance of MessageStream.</returns>
		public MessageStream Forward(string text, bool attachment)
		{
			// Ignores both arguments and returns an empty message.
			return new MessageStream();
		}

		/// <summary>
		/// Read from the stream into the given buffer starting at the beginning of the buffer.  Will start your stream reading
		/// where it currently left off or at the beginning of the stream.
		/// </summary>
		public int Read(byte[] buffer)
		{
			// Null buffer throws NullReferenceException.
			return Read(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Read data from the MimeMessageStream.  The read does not advance when using this method, but it will
		/// use streams already in use.
		/// </summary>
		/// <param name="buffer">Array of bytes representing the decoded mail message to be returned.</param>
		/// <param name="offset">Position within the mail message stream to start(?) the read.</param>
		/// <param name="count">Number of bytes to read.</param>
		/// <returns>Actual number of bytes read.</returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			// Always reports end of stream, leaving the buffer and Position unchanged.
			return 0;
		}

		/// <summary>
		/// Create a stream containing a reply to this stream.
		/// </summary>
		/// <param name="all">Whether other recipients of the original message should be included on the "cc: " line of the 
		/// reply message.</param>
		/// <param name="text">Optional text to be placed above the body of the original message.</param>
		/// <returns>A new instance of MessageStream.</returns>
		public MessageStream Reply(bool all, string text)
		{
			// ">" is the default quote prefix.
			return Reply(all, text, ">");
		}

		/// <summary>
		/// Create a stream containing a reply to this stream.
		/// </summary>
		/// <param name="all">Whether other recipients of the original message should be included on the "cc: " line of the 
		/// reply message.</param>
		/// <param name="text">Optional text to be placed above the body of the original message.</param>
		/// <param name="prompt">Text to preface each line in the original message.</param>
		/// <returns>A new instance of MessageStream.</returns>
		public MessageStream Reply(bool all, string text, string prompt)
		{
			// Ignores its arguments and returns an empty message.
			return new MessageStream();
		}
		/// <summary>
		/// Causes the mail message stream to seek a position within the mail message.  Throws NotSupportedException.
		/// </summary>
		/// <param name="offset">As if reading textually from the mime message, find the offset.</param>
		/// <param name="origin">Starting position for the seek.</param>
		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Sets the length of the mail message stream - throws NotSupportedException.
		/// </summary>
		/// <param name="value">The desired length.</param>
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// Stores an email in the specified location.
		/// </summary>
		/// <param name="fileName">Destination for the stored email.</param>
		public void Store(string fileName)
		{
			// FileMode.Create truncates an existing file, which then holds the stored message.
			using (var stream = new FileStream(fileName, FileMode.Create))
			{
				Store(stream);
			}
		}

		/// <summary>
		/// Stores an email by writing it to a stream.
		/// </summary>
		/// <param name="destination">Stream that is the destination of the email being stored.</param>
		public void Store(Stream destination)
		{
			byte[] bytes = ToArray();
			destination.Write(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// Converts a message to a byte[] ready to be sent via a stream.
		/// </summary>
		public byte[] ToArray()
		{
			// The bytes of the full source, in the system code page as MailHeader.GetBytes writes
			// the header.
			return Encoding.Default.GetBytes(ToString());
		}

		/// <summary>
		/// Returns a string containing the full source of the email.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Writes to the mail message stream from the given buffer starting at the beginning of the buffer.  This method
		/// will advance the stream.
		/// </summary>
		public void Write(byte[] buffer)
		{
			// Null buffer throws NullReferenceException; the write itself does nothing, so
			// Position does not advance.
			Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Takes the given byte[] of decoded data and encodes it onto the encoded stream.
		/// </summary>
		/// <param name="buffer">byte[] to be decoded.</param>
		/// <param name="offset">Position within the byte[] to begin writing to the stream.</param>
		/// <param name="count">Number of bytes to write from the buffer.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{

		}
		#endregion
	}
}
