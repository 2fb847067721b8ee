using System;
using System.Collections;
using System.IO;
using System.Text;
using VALRIVIA.Framework.Attribute;

namespace VALRIVIA.Framework.Net.Mail
{
	/// <summary>
	/// Stores and manages a mail message's header collection.
	/// </summary>
	public class MailHeader : ArrayList
	{
		/// <summary>
		/// Creates a new MailHeader.
		/// </summary>
		public MailHeader() : this(string.Empty)
		{
		}

		/// <summary>
		/// Fields hold defaults only; no parsing code shown here changes them.
		/// </summary>
		private bool _allowUtf8Encoding = true;
		private bool _encodingError;
		/// <summary>
		/// 997 is the documented line limit, and 0 means no limit. No code here enforces it.
		/// </summary>
		private int _maxLineLength = 997;
		private string _subject = string.Empty;
		private bool _utf8Encoded;

		#region Properties

		/// <summary>
		/// True if UTF8 encoded data in a header can be parsed, otherwise false.  Defaults to true.
		/// </summary>
		public bool AllowUtf8Encoding
		{
			get { return _allowUtf8Encoding; }
			set { _allowUtf8Encoding = value; }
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
		/// Gets or sets the header line at a given index.
		/// </summary>
		public new string this[int index]
		{
			// Convert.ToString turns null entries into "".
			get { return Convert.ToString(base[index]); }
			set { base[index] = value; }
		}

		/// <summary>
		/// Finds the first header entry with the HeaderLabelType label and returns its value.
		/// </summary>
		public string this[HeaderLabelType type]
		{
			// Looks up by the label's attribute value. Unlike Add(HeaderLabelType, ...), no space
			// is appended, so "Subject:" also matches "Subject:X". Returns null when nothing is
			// found.
			get { return this[Convert.ToString(ValueAttribute.GetValueAttribute(type))]; }
		}

		/// <summary>
		/// Searches the header collection for a header entry starting with the given string (such as "From:") and returns
		/// that header entry or null if not found.
		/// </summary>
		public string this[string label]
		{
			get
			{
				for (int i = 0; i <= Count - 1; i++)
				{
					string element = Convert.ToString(base[i]);
					// StartsWith uses the current culture and is case-sensitive, so "from:" does
					// not find "From:". The first match wins.
					if (element.StartsWith(label))
						return element;
				}

				return null;
			}
		}

		/// <summary>
		/// The maximum number of characters per line.  RFC 822 specifies 997 as the maximum line length allowable.  Set to
		/// 0 to have no maximum line length.
		/// </summary>
		public int MaxLineLength
		{
			get { return _maxLineLength; }
			set { _maxLineLength = value; }
		}

		/// <summary>
		/// Convenience property to get "Subject: " header value.
		/// </summary>
		public string Subject
		{
			get { return _subject; }
			set { _subject = value; }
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

		/// <summary>
		/// Creates a MailHeader object from the header string.
		/// </summary>
		public MailHeader(string header)
		{
		
		}

		/// <summary>
		/// Creates a MailHeader object from a stream.
		/// </summary>
		public MailHeader(Stream header)
		{
			
		}

		/// <summary>
		/// Adds a header line to the end of the header.  No trailing carriage return or line feed is added, and
		/// the full line is not encoded.
		/// </summary>
		/// <param name="label">Header line that is the full valid header label unencoded.</param>
		public int Add(string label)
		{
			// Shadows the base Add with the same behaviour; the line is stored exactly as given.
			return base.Add(label);
		}

		/// <summary>
		/// Adds a header line to the end of the header.  No trailing carriage return or line feed is added. 
		/// Values are encoded correctly if needed.
		/// </summary>
		public void Add(HeaderLabelType type, string value)
		{
			// Stored as "<label> <value>" with no encoding applied, despite the summary.
			Add(string.Format("{0} {1}", ValueAttribute.GetValueAttribute(type), value));
		}
		/// <summary>
		/// Convenience method to copy this MailHeader to another MailHeader.
		/// </summary>
		public void CopyTo(MailHeader array, int index)
		{
			// Writes this header's entries into the target MailHeader starting at index,
			// appending where the target is too short.
			int count = Count;
			for (int i = 0; i < count; i++)
			{
				if (index + i < array.Count)
					array[index + i] = this[i];
				else
					array.Add(this[i]);
			}
		}
		/// <summary>
		/// Returns the byte array of the MailHeader.
		/// </summary>
		public byte[] GetBytes()
		{
			// Uses the system ANSI code page, so characters outside it are lost.
			return Encoding.Default.GetBytes(ToString());
		}
		/// <summary>
		/// Convenience method to remove a MailHeader value from this MailHeader collection.
		/// </summary>
		public string Remove(HeaderLabelType type)
		{
			// Removes all entries that start with the label text and returns the first one removed.
			string label = Convert.ToString(ValueAttribute.GetValueAttribute(type));
			string returnvalue = null;
			for (int i = Count - 1; i >= 0; i--)
			{
				if (this[i].StartsWith(label))
				{
					returnvalue = this[i];
					RemoveAt(i);
				}
			}
			return returnvalue;
		}
		/// <summary>
		/// Removes a value from this MailHeader collection.
		/// </summary>
		public string Remove(string label)
		{
			string returnvalue = null;

			for (int i = 0; i <= Count - 1; i++)
			{
				// Uses a whole-string culture-sensitive comparison.
				if (this[i].CompareTo(label) == 0)
				{
					returnvalue = this[i];
					// Removes the first equal value. Because i then advances past the shifted
					// element, a duplicate right after it survives.
					base.Remove(returnvalue);
				}
			}

			return returnvalue;
		}
		/// <summary>
		/// Returns the MailHeader object as a string.
		/// </summary>
		public override string ToString()
		{
			var buffer = new StringBuilder();

			// Lines are joined with no separator, so callers must include CRLF in each line.
			for (var i = 0; i <= Count - 1; i++)
				buffer.Append(this[i]);

			return buffer.ToString();
		}
	}
}
