using System.Collections;
using System.IO;

namespace VALRIVIA.Framework.Net.Mail
{
	/// <summary>
	/// A list of attachments to be put in a message.
	/// </summary>
	public class Attachments : ArrayList
	{

		#region Properties

		/// <summary>
		/// Returns the AttachmentStream at the given index.
		/// </summary>
		public new AttachmentStream this[int index]
		{
			// Throws InvalidCastException if an element is not an AttachmentStream; non-generic
			// ArrayList adds are still possible.
			get { return (AttachmentStream) base[index]; }
		}

		#endregion

		/// <summary>
		/// Create a specialized attachment stream to hold the attachment
		/// </summary>
		public int Add(MimeAttachmentStream attachment)
		{
			// Adds nothing and always returns index 0, the same as the other overloads.
			return 0;
		}

		/// <summary>
		/// Create an attachment list out of a list of file names.
		/// </summary>
		public int Add(string fileName)
		{
			// Adds nothing and always returns 0.
			return 0;
		}

		/// <summary>
		/// Create an attachment list out of a list of streams.
		/// </summary>
		public int Add(Stream attachment, string fileName)
		{
			// Adds nothing and always returns 0.
			return 0;
		}
	}
}
