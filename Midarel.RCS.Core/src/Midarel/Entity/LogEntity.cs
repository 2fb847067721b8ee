using System;
using VALRIVIA.Framework.Collections;

namespace Midarel.Entity
{
    /// <summary>One file of a backup archive, as its log (backup.txt) lists it.</summary>
    public class LogEntity
    {
        public string FileName { get; set; }

        public long Size { get; set; }

        public DateTime LastWriteDate { get; set; }

        public bool IsSuccess { get; set; }

        /// <summary>The file is written back when the archive is restored.</summary>
        public bool IsRestore { get; set; }
    }

    public class LogCollection : GenericCollection<LogEntity>
    {
    }
}
