using System;
using System.Diagnostics.CodeAnalysis;

namespace Midarel.RCS.Models.Specifications
{
    /// <summary>
    /// Flags: Valid and MeterReading can be combined.
    /// </summary>
    [Flags]
    public enum SelectableStyle
    {
        None = 0,
        Valid = 1,
        MeterReading = 1 << 1,

        /// <summary>締め日（定時の月報を作る日）。</summary>
        Scheduled = 1 << 2,
    }
}
