/*
 * PassData items, plus a check that throws on invalid format or range.
 */
using System.Collections.Generic;

namespace Midarel.RCS.Models.Documents.Data
{
    public interface IPassData
    {
        IEnumerable<IPassItemData> Items { get; }

        void ThrowIfInvalidFormatRange();
    }
}
