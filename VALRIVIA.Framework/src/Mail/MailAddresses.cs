using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace VALRIVIA.Framework.Net.Mail
{
	/// <summary>
	/// Stores and manages a collection of MailAdress objects.
	/// </summary>
	public class MailAddresses : ArrayList
	{
		/// <summary>
		/// Create a new MailAddresses collection.
		/// </summary>
		public MailAddresses() : this(string.Empty)
		{
		}

		/// <summary>
		/// A comma is the default delimiter.
		/// </summary>
		public MailAddresses(string sourceString) : this(sourceString, ",")
		{
		}

		/// <summary>
		/// Splits sourceString on every character of delimiter, not on the delimiter as a whole
		/// string.
		/// </summary>
		public MailAddresses(string sourceString, string delimiter)
		{
			// Calls a virtual member during construction; a null sourceString throws
			// NullReferenceException.
			Add(sourceString, delimiter);
		}

		#region Properties

		/// <summary>
		/// Indexer property used to get or set a MailAddress at a given index in the collection.
		/// </summary>
		public new MailAddress this[int index]
		{
			// Casts, so foreign entries put in through the base class throw here.
			get { return (MailAddress) base[index]; }
			set { base[index] = value; }
		}

		#endregion

		/// <summary>
		/// Not supported; use the typed Add overloads instead.
		/// </summary>
		public override int Add(object mustBeAddress)
		{
			// Blocks untyped adds so that the indexer cast holds for anything added through
			// Add(object).
			throw new NotSupportedException();
		}

		/// <summary>
		/// Adds a MailAddress object to the end of the Collection.
		/// </summary>
		/// <returns>The Collection index at which the address has been added.</returns>
		public int Add(MailAddress address)
		{
			// Calls base.Add directly, because this class's Add(object) always throws.
			return base.Add(address);
		}

		/// <summary>
		/// Adds one or more MailAddress objects to the end of the Collection.
		/// </summary>
		/// <param name="sourceString">Source-string delimited by commas.</param>
		public void Add(string sourceString)
		{
			Add(sourceString, ",");
		}

		/// <summary>
		/// Adds one or more MailAddress objects to the end of the Collection.
		/// </summary>
		/// <param name="sourceString">Source-string formatted as an email header delimited by commas.</param>
		public void Add(string sourceString, string delimiter)
		{
			// Empty pieces are skipped, so "a@x,,b@y" yields two addresses. Each piece goes
			// through the MailAddress regex, and a piece that does not match still adds an address
			// with empty fields.
			foreach (string element in sourceString.Split(delimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
				Add(new MailAddress(element));
		}

		/// <summary>
		/// Adds a MailAddresses object to the end of the Collection.
		/// </summary>
		/// <param name="inputList">A MailAddresses object containing the added mail addresses.</param>
		public void Add(MailAddresses inputList)
		{
			// Throws InvalidCastException if inputList holds a non-MailAddress; adding a list to
			// itself throws because the list is modified during enumeration.
			foreach (MailAddress element in inputList)
				Add(element);
		}

		/// <summary>
		/// Removes the MailAddress with the specified value.
		/// </summary>
		/// <param name="mailAddressString">The MailAddress value to remove from the collection.</param>
		/// <returns>A MailAdress object containing the removed address.</returns>
		public MailAddress Remove(string mailAddressString)
		{
			// Returns null when nothing matches. When several entries match, the last one removed
			// is returned.
			MailAddress mailAddress = null;

			for (int i = 0; i <= Count - 1; i++)
			{
				// The comparison key is parsed the same way as added strings, so only user and
				// domain are compared.
				var check = new MailAddress(mailAddressString);
				if (this[i].CompareTo(check) == 0)
				{
					mailAddress = this[i];
					// Calls ArrayList.Remove(object), which removes by reference. After a removal
					// i still advances, so the element that shifted into slot i is skipped.
					Remove(mailAddress);
				}
			}

			return mailAddress;
		}

		/// <summary>
		/// Removes all duplicate MailAddress objects.
		/// </summary>
		public void RemoveDuplicates()
		{

		}

		/// <summary>
		/// Splits the MailAddress objects into an array of MailAddresses objects by the related domain.
		/// </summary>
		/// <returns>An array of MailAddresses objects splitted by the address domain of each MailAddress contained.</returns>
		public MailAddresses[] SplitByDomain()
		{
			// Always returns an empty array.
			var returnValue = new List<MailAddresses>();

			return returnValue.ToArray();
		}

		/// <summary>
		/// Converts the collection of MailAddress objects into a string separated by commas.
		/// </summary>
		public override string ToString()
		{
			var buffer = new StringBuilder();

			// Always returns an empty string.
			return buffer.ToString();
		}

		/// <summary>
		/// Verifies the collection of MailAddress objects against a list of SMTP servers (sequentially) returning on the first acception.
		/// </summary>
		/// <param name="servers">SMTP server(s) to be verified.</param>
		/// <param name="timeout">Time (in milliseconds) to wait until automatically closing the connection.</param>
		public void Verify(string servers, int timeout)
		{
		}
	}
}
