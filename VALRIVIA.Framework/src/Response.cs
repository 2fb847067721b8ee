/*
 * Splits a reply line into a numeric Code and its Text, and keeps the raw line for ToString.
 */
using System;

namespace VALRIVIA.Framework.Net
{
	public class Response
	{
		#region Members

		private int _code;
		private string _text = string.Empty;
		private string _response = string.Empty;

		#endregion

		#region Properties

		public int Code
		{
			get { return this._code; }
		}

		public string Text
		{
			get { return this._text; }
		}

		#endregion

		#region Constructors

		public Response(string response)
		{
			this._response = response;
			// The character at index 3 is skipped as a separator, so "250 OK\r\n" gives Code 250
			// and Text "OK". Lines of four characters or fewer, or a non-numeric first three
			// characters, leave Code 0 and Text empty.
			if(response.Length > 4)
			{
				if(int.TryParse(response.Substring(0, 3), out this._code))
					this._text = response.Substring(4).Replace("\r", string.Empty).Replace("\n", string.Empty).Trim();
			}
		}

		#endregion
		#region Methods

		public override string ToString()
		{
			return this._response;
		}

		#endregion
	}
}
