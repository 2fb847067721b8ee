/*
 * Writes or reads a password-protected zip archive with SharpZipLib, choosing the mode once from
 * whether the file exists. A new file gets a ZipOutputStream, and only the write calls work. An
 * existing file gets a ZipFile, and only Exists, Read and Extract work; the other field stays
 * null. Every name passes through Normalize, so an entry written with '\' or a leading '/' is
 * found again in either form.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Midarel.RCS.Utilities.VCS
{
    /// <summary>
    /// A password-protected zip archive: a new file is written, an existing one is read. Entry
    /// names use '/' and no leading '/', whatever form they are given in.
    /// </summary>
    public class ZipStream : IDisposable
    {
        private readonly ZipOutputStream output;
        private readonly ZipFile input;

        public ZipStream(string path, string password)
        {
            if (System.IO.File.Exists(path))
            {
                this.input = new ZipFile(path) { Password = password };
            }
            else
            {
                this.output = new ZipOutputStream(System.IO.File.Create(path)) { Password = password };
                // Deflate level on SharpZipLib's 0–9 scale, where 0 stores without compressing.
                this.output.SetLevel(6);
            }
        }

        /// <summary>The content of the entry last read (<see cref="Read"/>).</summary>
        public Stream BaseStream { get; private set; }

        public void Write(ArchiveFileEntry entry)
        {
            this.Write(entry.Stream, entry.FullName);
        }

        /// <summary>Writes an entry; without a stream the file named is read from disk.</summary>
        public void Write(Stream stream, string name)
        {
            if (stream == null)
            {
                // The name is both the disk path and the entry name: "\KIOKU\M_1.RPT" is read from
                // disk and stored as "KIOKU/M_1.RPT".
                using (var file = System.IO.File.OpenRead(name))
                {
                    this.Write(file, name);
                }
                return;
            }

            this.output.PutNextEntry(new ZipEntry(Normalize(name)) { DateTime = DateTime.Now });
            // Rewinding stores a seekable stream whole even if it was read before; other streams
            // are copied from their current position.
            if (stream.CanSeek) stream.Position = 0;
            stream.CopyTo(this.output);
            this.output.CloseEntry();
        }

        public bool Exists(string name)
        {
            // Case is ignored when the entry is looked up.
            return this.input.FindEntry(Normalize(name), true) >= 0;
        }

        /// <summary>Reads the entry into <see cref="BaseStream"/>.</summary>
        public void Read(string name)
        {
            // The copy lets BaseStream outlive the entry stream, which closes at the end of the
            // using block.
            var memory = new MemoryStream();
            using (Stream entry = this.input.GetInputStream(this.GetEntry(name)))
            {
                entry.CopyTo(memory);
            }
            memory.Position = 0;
            this.BaseStream = memory;
        }

        public void Extract(string name, string destination)
        {
            using (Stream entry = this.input.GetInputStream(this.GetEntry(name)))
            using (var file = System.IO.File.Create(destination))
            {
                entry.CopyTo(file);
            }
        }

        public void Dispose()
        {
            if (this.output != null)
            {
                // Finish writes the archive's central directory; without it the zip cannot be
                // read.
                this.output.Finish();
                this.output.Close();
            }
            if (this.input != null)
            {
                this.input.Close();
            }
        }

        private ZipEntry GetEntry(string name)
        {
            ZipEntry entry = this.input.GetEntry(Normalize(name));
            if (entry == null) throw new FileNotFoundException("The archive has no such file.", name);
            return entry;
        }

        private static string Normalize(string name)
        {
            return name.Replace('\\', '/').TrimStart('/');
        }
    }
}
