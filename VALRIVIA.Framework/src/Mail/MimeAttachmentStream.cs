/*
 * Wraps attachment content, which is an empty MemoryStream, a file opened for reading or a
 * caller's stream, as an AttachmentStream. Every constructor chains to the five-argument one,
 * which hands the content, file name and encoding to the base. The shorter forms fill in Base64
 * and the system default charset. Read(byte[]) asks the base for a whole buffer's worth of bytes.
 */
using System;
using System.IO;
using System.Text;

namespace VALRIVIA.Framework.Net.Mail
{
    public class MimeAttachmentStream : AttachmentStream
    {
        #region Members

        private string _type;
  
        #endregion

        #region Properties

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        #endregion

        #region Constructors

        public MimeAttachmentStream() : this(true)
		{ }

        public MimeAttachmentStream(bool useMemoryStream) : this(new MemoryStream(), string.Empty, ContentType.None, ContentEncoding.Base64, Encoding.Default.BodyName) 
		{ }

		public MimeAttachmentStream(string fileName) : this(fileName, Encoding.Default.BodyName) 
		{ }

        /// <summary>
        /// FileMode.Open throws if the file does not exist, and the same path becomes the
        /// attachment file name.
        /// </summary>
        public MimeAttachmentStream(string fileName, string charset) : this(new FileStream(fileName, FileMode.Open, FileAccess.Read), fileName, ContentType.None, ContentEncoding.Base64, charset)
        { }

        public MimeAttachmentStream(FileStream content) : this(content, content.Name, ContentType.None, ContentEncoding.Base64, Encoding.Default.BodyName)
        { }

        public MimeAttachmentStream(Stream content, string fileName, ContentType type, ContentEncoding encoding, string charset) : base(content, fileName, encoding)
        { }

        #endregion

        #region Methods

        public int Read(byte[] buffer) 
		{ 
			return base.Read(buffer, 0, buffer.Length); 
		}

        #endregion
    }
}
