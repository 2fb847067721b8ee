using System;
using System.Collections.Generic;
using System.IO;
using VALRIVIA.Framework.Collections;
using VALRIVIA.Framework.Net.Ftp;

namespace Midarel.RCS.Utilities.VCS
{
    /// <summary>
    /// A file to archive, copy or move: a file on disk (FullName is its path, Stream is null) or
    /// a file read into memory (FullName is its name on the controller).
    /// </summary>
    public class ArchiveFileEntry
    {
        public ArchiveFileEntry(string name, MemoryStream stream)
        {
            this.FullName = name;
            this.Stream = stream;
            this.Length = stream.Length;
            this.LastWriteTime = DateTime.Now;
        }

        private ArchiveFileEntry(FileSystemInfo info)
        {
            this.FullName = info.FullName;
            this.Length = (info as System.IO.FileInfo) != null ? ((System.IO.FileInfo)info).Length : 0;
            this.LastWriteTime = info.LastWriteTime;
        }

        public string FullName { get; private set; }

        public string Name
        {
            get { return this.FullName.Substring(this.FullName.Replace('\\', '/').TrimEnd('/').LastIndexOf('/') + 1); }
        }

        public Stream Stream { get; private set; }

        public long Length { get; private set; }

        public DateTime LastWriteTime { get; private set; }

        internal static ArchiveFileEntry FromFile(FileSystemInfo info)
        {
            return new ArchiveFileEntry(info);
        }
    }

    public class ArchiveFileCollection : GenericCollection<ArchiveFileEntry>
    {
        /// <summary>
        /// Adds the files under the folder, down to depth levels of sub-folders (0: all of them).
        /// </summary>
        public void AddAllFiles(string directory, int depth)
        {
            this.AddAllFiles(new DirectoryInfo(directory), depth, 1);
        }

        private void AddAllFiles(DirectoryInfo directory, int depth, int level)
        {
            if (!directory.Exists) return;
            foreach (System.IO.FileInfo file in directory.GetFiles())
            {
                this.Add(ArchiveFileEntry.FromFile(file));
            }
            if (depth != 0 && level >= depth) return;
            foreach (DirectoryInfo sub in directory.GetDirectories())
            {
                this.AddAllFiles(sub, depth, level + 1);
            }
        }

        /// <summary>Adds the files downloaded into memory, under their names on the controller.</summary>
        public void AddFtpFiles(IEnumerable<FtpFile> files)
        {
            foreach (FtpFile file in files)
            {
                var memory = file.LocalStream as MemoryStream;
                if (memory == null) continue;
                memory.Position = 0;
                this.Add(new ArchiveFileEntry(file.RemoteFileName, memory));
            }
        }
    }
}
