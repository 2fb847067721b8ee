/*
 * Holds a text body and an AttachmentStreams collection as two settable properties, with no
 * defaults, checks or behavior of their own.
 */
using System.Net.Sockets;


namespace VALRIVIA.Framework.Net.Mail
{
	public class NonMime
	{
		#region Members

		private AttachmentStreams _attachments;
		private string _text;

		#endregion

		#region Properties

		public AttachmentStreams Attachments
		{
			get { return this._attachments; }
			set { this._attachments = value; }
		}

		public string Text
		{
			get { return this._text; }
			set { this._text = value; }
		}

		#endregion
	}
}
