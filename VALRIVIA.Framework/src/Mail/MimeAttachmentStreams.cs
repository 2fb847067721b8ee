/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace VALRIVIA.Framework.Net.Mail
{
    public class MimeAttachmentStreams
    {
		public MimeAttachmentStreams()
		{ }
    }
}
