using System;
using System.Text.RegularExpressions;

namespace VALRIVIA.Framework.Net.Mail
{
	/// <summary>
	/// Represents a single given mail address valid for SMTP.
	/// </summary>
	public class MailAddress : IComparable
	{
		#region Fields

		/// <summary>
		/// Fields stay empty strings when the regex does not match.
		/// </summary>
		private string _domain = string.Empty;
		private string _friendly = string.Empty;
		/// <summary>
		/// Stored only; nothing in this class reads it.
		/// </summary>
		private Response _serverResponse;
		private string _user = string.Empty;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new MailAddress object based on the provided email string.
		/// </summary>
		/// <param name="eMailAddress">Full mail address string.</param>
		public MailAddress(string eMailAddress)
		{
			// Create regular expression...
			const string pattern = @"(?:""(?<friendly>[^""]*)""\s*|(?<friendly>\s))?<?(?<user>[^<]*)\@(?<domain>[^>]*)";
			var regex = new Regex(pattern);

			// Perform regex matching...
			var match = regex.Match(eMailAddress);

			// Gather query's data...
			_friendly = match.Groups["friendly"].Value;
			// The user group takes everything before the last '@' that is not '<', which can
			// include '<' that follows the friendly name.
			_user = match.Groups["user"].Value;
			// The domain runs up to '>' or the end, so trailing spaces or other text are kept.
			_domain = match.Groups["domain"].Value;
		}

		/// <summary>
		/// Creates a new MailAddress object based...
		/// </summary>
		public MailAddress(string friendlyName, string user, string domain)
		{
			// Not validated; null values pass through to Address and ToString as empty text.
			_friendly = friendlyName;
			_user = user;
			_domain = domain;
		} 

		#endregion

		#region Properties

		/// <summary>
		/// Returns the email address.
		/// </summary>
		public string Address
		{
			get { return string.Format("<{0}@{1}>", User, Domain); }
		}

		/// <summary>
		/// Gets or sets the domain of the email address.
		/// </summary>
		public string Domain
		{
			get { return _domain; }
			set { _domain = value; }
		}

		/// <summary>
		/// Gets or sets the friendly (or full) name for an email address.
		/// </summary>
		public string Friendly
		{
			get { return _friendly; }
			set { _friendly = value; }
		}

		/// <summary>
		/// Represents the response from the SMTP server during message delivery.
		/// </summary>
		public Response ServerResponse
		{
			get { return _serverResponse; }
			set { _serverResponse = value; }
		}

		/// <summary>
		/// Gets or sets the user of the email address, the part before the "@".
		/// </summary>
		public string User
		{
			get { return _user; }
			set { _user = value; }
		} 

		#endregion

		#region Methods

		/// <summary>
		/// Compares the domain and then the user of the specified MailAddress with those of the current one.
		/// </summary>
		/// <param name="obj">The MailAddress to compare with the current Object.</param>
		/// <returns>Zero if domain and user match; otherwise the result of the string comparison.</returns>
		public int CompareTo(object obj)
		{
			// Throws InvalidCastException for a non-MailAddress and NullReferenceException for
			// null.
			var toCheck = (MailAddress)obj;

			// Domain compares first, so sorting groups addresses by domain. The comparison is
			// culture-sensitive and case-sensitive.
			int check = string.Compare(Domain, toCheck.Domain);
			if (check == 0)
				check = string.Compare(User, toCheck.User);

			return check;
		}

		/// <summary>
		/// Returns a System.String that represents the current Object.
		/// </summary>
		/// <returns>A System.String that represents the current Object.</returns>
		public override string ToString()
		{
			// Output looks like "\"Name\" <user@domain>"; an empty friendly name still produces
			// empty quotes.
			return string.Format("\"{0}\" {1}", Friendly, Address);
		}

		#endregion
	}
}
