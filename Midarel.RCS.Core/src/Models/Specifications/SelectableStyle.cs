/*
 * Selection flags. Valid and MeterReading are separate bits (1 and 2), so together they make 3.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Midarel.RCS.Models.Specifications
{
    [Flags]
    public enum SelectableStyle
    {
        None = 0,
        Valid = 1,
        MeterReading = 1 << 1,

        /// <summary>その日の日報がある（010 の呼び名）。</summary>
        Scheduled = Valid,
    }
}
