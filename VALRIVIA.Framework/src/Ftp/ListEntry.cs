using System;
using System.Text.RegularExpressions;

namespace VALRIVIA.Framework.Net.Ftp
{
	/// <summary>
	/// Represents an item found in a LIST response
	/// </summary>
	public class ListEntry
	{
		string _destination = string.Empty;
		string _group = string.Empty;
		string _name = string.Empty;
		string _owner = string.Empty;
		string _path = string.Empty;
		string _permissions = string.Empty;
		long _size;
		string _source = string.Empty;
		string _text = string.Empty;
		string _timeStamp = string.Empty;
		EntryType _type = EntryType.Unknown;

		/// <summary>
		/// Creates a new instance of the ListEntry class.
		/// </summary>
		/// <param name="text">The full text of the entry</param>
		/// <param name="path">The directory the item resides in</param>
		/// <param name="format">The format the listing is in</param>
		/// <param name="full">Whether to fully parse the entry</param>
		public ListEntry(string text, string path, ListingFormat format, bool full)
		{
			_text = text;
			_path = path;

			// Without full parsing, the whole line becomes the name and the item is assumed to be
			// a file.
			if (full)
			{
				string pattern;
				Regex regex;
				Match match;
				string[] pair;

				switch (format)
				{
					case ListingFormat.UNIX:
						// Nine whitespace-separated columns. The last group takes the rest of the
						// line, so names with spaces survive. A line that does not match gives
						// empty groups.
						pattern = @"(?<permissions>\S+)\s+(?<link>\S+)\s+(?<owner>\S+)\s+(?<group>\S+)\s+(?<size>\S+)\s+(?<month>\S+)\s+(?<day>\S+)\s+(?<time>\S+)\s+(?<name>.+)";
						regex = new Regex(pattern);
						match = regex.Match(text);

						_permissions = match.Groups["permissions"].Value;
						_owner = match.Groups["owner"].Value;
						_group = match.Groups["group"].Value;
						_name = match.Groups["name"].Value;
						_timeStamp = match.Groups["month"].Value + " " + match.Groups["day"].Value + " " + match.Groups["time"].Value;
						// A size that does not parse leaves Size at zero.
						long.TryParse(match.Groups["size"].Value, out _size);

						// The first permissions character gives the kind: '-' file, 'd' directory,
						// 'l' link.
						switch ((_permissions.Length > 0 ? _permissions.Substring(0, 1) : string.Empty).ToLower())
						{
							case "-":
								_type = EntryType.File;
								break;

							case "d":
								_type = EntryType.Directory;
								break;

							case "l":
								_type = EntryType.Link;
								// A link's name column reads "source -> destination" and is split
								// on that arrow.
								pair = _name.Split(new string[] { " -> " }, StringSplitOptions.None);
								_source = pair[0];
								_destination = pair[1];
								break;

							default:
								_type = EntryType.Unknown;
								break;
						}

						break;

					case ListingFormat.DOS:

						// Four columns: date, time, size or "<DIR>", then the name with its spaces
						// kept.
						pattern = @"(?<day>\S+)\s+(?<time>\S+)\s+(?<size>\S+)\s+(?<name>.+)";
						regex = new Regex(pattern);
						match = regex.Match(text);
						
						_name = match.Groups["name"].Value;
						_timeStamp = match.Groups["day"].Value + " " + match.Groups["time"].Value;

						// A directory has "<DIR>" in the size column and keeps a size of zero.
						if (match.Groups["size"].Value.Equals("<DIR>", StringComparison.CurrentCultureIgnoreCase))
						{
							_type = EntryType.Directory;
						}
						else
						{
							// file
							long.TryParse(match.Groups["size"].Value, out _size);
							_type = EntryType.File;
						}

						break;
				}

			}
			else
			{
				_name = text;
				_type = EntryType.File;
			}
		}

		/// <summary>
		/// Gets the forwarding destination of the item if it is a link
		/// </summary>
		public string Destination
		{
			get { return _destination; }
		}

		/// <summary>
		/// Gets the group the item belongs to
		/// </summary>
		public string Group
		{
			get { return _group; }
		}

		/// <summary>
		/// Gets the name of the item
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Gets the owner of the item
		/// </summary>
		public string Owner
		{
			get { return _owner; }
		}

		/// <summary>
		/// Gets the directory the items resides in
		/// </summary>
		public string Path
		{
			get { return _path; }
		}

		/// <summary>
		/// Gets the user permissions for the item
		/// </summary>
		public string Permissions
		{
			get { return _permissions; }
		}

		/// <summary>
		/// Gets the size of the file in bytes
		/// </summary>
		public long Size
		{
			get { return _size; }
		}

		/// <summary>
		/// Gets the name of the previous forwarding link source
		/// </summary>
		public string Source
		{
			get { return _source; }
		}

		/// <summary>
		/// Gets the full text of the list item
		/// </summary>
		public string Text
		{
			get { return _text; }
		}

		/// <summary>
		/// Gets the time the item was created
		/// </summary>
		public string TimeStamp
		{
			get { return _timeStamp; }
		}

		/// <summary>
		/// Gets the type of the item
		/// </summary>
		public EntryType Type
		{
			get { return _type; }
		}
	}
}
