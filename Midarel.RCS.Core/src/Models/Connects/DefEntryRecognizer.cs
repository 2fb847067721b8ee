/*
 * Keeps only the server entries whose full path has a file mapping under the organize identifier
 * given at construction; the mappings are loaded anew on every call.
 */
using VALRIVIA.Framework.Net.Ftp;

using Midarel.Entity;
using Midarel.Manager;
using Midarel.RCS.Extensions;

using System.Collections.Generic;
using System.Linq;

namespace Midarel.RCS.Models.Connects
{
	public class DefEntryRecognizer
	{
		string organizeIdentifier = null;

		public DefEntryRecognizer(string organizeIdentifier)
		{
			this.organizeIdentifier = organizeIdentifier;
		}

		public IEnumerable<ListEntry> GetDownloadableEntries(IEnumerable<ListEntry> serverSource)
		{
			var fileMappingManager = new FileMappingManager();

			fileMappingManager.Load();

			var mappings = fileMappingManager.GetFileMapping(organizeIdentifier);

			return serverSource.Where(entry => mappings.GetFileMapping(entry.FullPath()) != null);
		}
	}
}
