using System;
using System.Collections;

namespace VALRIVIA.Framework.Net.Ftp
{
	/// <summary>
	/// Represents the response to a LIST request
	/// </summary>
	public class Listing : ArrayList
	{
		string _text = string.Empty;
		bool _full = true;
		ListingFormat _format = ListingFormat.Unknown;

		/// <summary>
		/// Creates a new instance of the Listing class.
		/// </summary>
		/// <param name="text">The LIST response data</param>
		/// <param name="full">Whether to fully parse the response</param>
		public Listing(string text, bool full) :
			this(text, string.Empty, full)
		{
		}

		/// <summary>
		/// Creates a new instance of the Listing class.
		/// </summary>
		/// <param name="text">The LIST response data</param>
		/// <param name="path">The directory the items reside in</param>
		/// <param name="full">Whether to fully parse the LIST response</param>
		internal Listing(string text, string path, bool full)
		{
			// The raw text is kept so that ToString returns the response unchanged.
			_text = text;
			_full = full;

			bool discovered = false;

			// Carriage returns become line feeds, so CRLF endings yield empty lines, which the
			// filter below drops.
			foreach (string line in text.Replace("\r", "\n").Split(new char[] { '\n' }))
			{
				// lose blank lines and the UNIX . and .. items
				if (!string.IsNullOrEmpty(line) && !line.StartsWith(".") && !line.StartsWith("..") && !line.StartsWith("total", StringComparison.InvariantCultureIgnoreCase) && (line.IndexOf("No such file or directory", StringComparison.InvariantCultureIgnoreCase) <= -1))
				{
					// The format is detected from the first line that passes the filter and then
					// fixed for the rest. Lines before a match are parsed as Unknown and keep only
					// their text and path.
					if (!discovered)
					{
						// A UNIX line has a space right after its 10-character permissions, e.g.
						// "drwxr-xr-x ". A DOS line has one after an 8-character date, e.g.
						// "01-02-03 ".
						if ((line.Length >= 11) && (line.Substring(10, 1) == " "))
						{
							_format = ListingFormat.UNIX;
							discovered = true;
						}
						else if ((line.Length >= 9) && (line.Substring(8, 1) == " "))
						{
							_format = ListingFormat.DOS;
							discovered = true;
						}
						else
						{
							_format = ListingFormat.Unknown;
						}
					}

					this.Add(new ListEntry(line, path, _format, full));
				}
			}
		}

		/// <summary>
		/// Gets the format of the listing
		/// </summary>
		public ListingFormat Format
		{
			get { return _format; }
		}

		/// <summary>
		/// Gets or sets the item at the specified location in the listing
		/// </summary>
		public new ListEntry this[int index]
		{
			get { return (ListEntry)base[index]; }
			set { base[index] = value; }
		}

		/// <summary>
		/// Adds an item to the listing
		/// </summary>
		/// <param name="value">a ListEntry</param>
		public int Add(ListEntry value)
		{
			return base.Add(value);
		}

		/// <summary>
		/// Determines whether the list entry is in the listing
		/// </summary>
		public bool Contains(ListEntry value)
		{
			return base.Contains(value);
		}

		/// <summary>
		/// Copies the listing to the ListEntry array
		/// </summary>
		/// <param name="array">A ListEntry arrary to copy to</param>
		/// <param name="index">The starting index to copy from</param>
		public void CopyTo(ListEntry[] array, int index)
		{
			base.CopyTo(array, index);
		}

		/// <summary>
		/// Gets the index of a list entry in the listing
		/// </summary>
		public int IndexOf(ListEntry value)
		{
			return base.IndexOf(value);
		}

		/// <summary>
		/// Inserts a list entry into the listing at the specified index
		/// </summary>
		public void Insert(int index, ListEntry value)
		{
			base.Insert(index, value);
		}

		/// <summary>
		/// Removes a list entry from the listing
		/// </summary>
		public void Remove(ListEntry value)
		{
			base.Remove(value);
		}

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		/// <returns>A String that represents the current object.</returns>
		public override string ToString()
		{
			return _text;
		}
	}
}
