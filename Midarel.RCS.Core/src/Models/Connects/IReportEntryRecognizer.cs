/*
 * Picks, from a server listing, the entries downloadable under the given operating conditions.
 */
using System.Collections.Generic;
using VALRIVIA.Framework.Net.Ftp;

namespace Midarel.RCS.Models.Connects
{
    public interface IReportEntryRecognizer
    {
        IEnumerable<ListEntry> GetDownloadableEntries(IEnumerable<ListEntry> serverSource, OperatingCondition conditions);
    }
}
