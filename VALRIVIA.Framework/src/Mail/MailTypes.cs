using VALRIVIA.Framework.Attribute;

namespace VALRIVIA.Framework.Net.Mail
{
	public enum ContentEncoding
	{
		SevenBit,
		EightBit,
		Base64,
		QuotedPrintable,
		Binary,
		Uuencode
	}

	public enum ContentType
	{
		None
	}

	public enum MessagePriority
	{
		Low,
		Normal,
		High
	}

	/// <summary>
	/// Mail header labels; the Value attribute holds the label as it is written in a header.
	/// </summary>
	public enum HeaderLabelType
	{
		[Value("From:")] From,
		[Value("To:")] To,
		[Value("Cc:")] Cc,
		[Value("Bcc:")] Bcc,
		[Value("Subject:")] Subject,
		[Value("Date:")] Date,
		[Value("Reply-To:")] ReplyTo,
		[Value("Message-ID:")] MessageId,
		[Value("MIME-Version:")] MimeVersion,
		[Value("Content-Type:")] ContentType,
		[Value("Content-Transfer-Encoding:")] ContentTransferEncoding
	}
}
