using System.IO;
using System.Text;

namespace VALRIVIA.Framework.Net.Mail
{
	/// <summary>
	/// An individual file attachment.
	/// </summary>
	public class AttachmentStream : CodingStream
	{
		/// <summary>
		/// Set only by the three-argument constructor. FileStream-based construction stores the
		/// full path from FileStream.Name.
		/// </summary>
		private string _fileName;

		#region Properties

		/// <summary>
		/// Gets the name of the file attached to the message.
		/// </summary>
		public string FileName
		{
			// May be null if the three-argument constructor received null.
			get { return _fileName; }
		}

		/// <summary>
		/// Gets the attached file stream.
		/// </summary>
		public Stream Content
		{
			// Returns the attachment itself, so reads go through CodingStream's members and not
			// through the stream passed in.
			get { return this; }
		}

		#endregion

		/// <summary>
		/// Creates an attachment stream.
		/// </summary>
		/// <param name="fileName">Path and name of the attachment file to be opened.</param>
		public AttachmentStream(string fileName) : this(new FileStream(fileName, FileMode.Open, FileAccess.Read))
		{
			
		}
		/// <summary>
		/// Creates an attachment stream.
		/// </summary>
		public AttachmentStream(FileStream content)
			: this(content, content.Name, ContentEncoding.Uuencode)
		{
			
		}

		/// <summary>
		/// Creates an attachment stream.
		/// </summary>
		/// <param name="content">Stream containing the content to be encoded and attached to the message.</param>
		/// <param name="fileName">Name of the file to be attached to the message.</param>
		/// <param name="encoding">Encoding to be used to attach the file to the message.</param>
		public AttachmentStream(Stream content, string fileName, ContentEncoding encoding)
			: base(content, encoding)
		{
			// The content stream is handed to the base class, which does not store it; nothing
			// here closes the FileStream that the fileName constructor opens.
			_fileName = fileName;
		}
	}
}
