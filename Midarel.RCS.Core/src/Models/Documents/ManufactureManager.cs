/*
 * Backs up, converts, restores, moves and copies files from a work directory or from FTP
 * downloads, using file mappings to decide which operations apply to each file. Every public
 * operation reads the mappings, so Load must run first. Public overloads turn either the work
 * directory or an FtpFile array into an ArchiveFileCollection and pass it to a private worker.
 * Backup can convert first, then writes a password-protected zip with a backup.txt log and, when a
 * version is set, a version.txt; Extract reads that log back to restore files. Template paths come
 * from an entity cached per Server.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Midarel.Manager;
using Midarel.Entity;
using System.Collections;
using Midarel.RCS.Extensions;
using Midarel.RCS.Utilities;
using System.Collections.Generic;
using Midarel.RCS.Utilities.VCS;
using Midarel.RCS.Preferences;
using System;
using VALRIVIA.Framework.Net.Ftp;

namespace Midarel.RCS.Models.Documents
{
    /// <summary>
    /// 表示排產單功能的控制器。
    /// </summary>
    public class ManufactureManager
    {
        #region 欄位

        /// <summary>
        /// Mappings for one identifier, looked up by each entry's FullName; stays null until Load
        /// runs.
        /// </summary>
        FileMappingCollection _fileMappingCollection;
        SystemSetting server;
        /// <summary>
        /// Lazily resolved by GetSystemTemplatePath and reused until Server is reassigned.
        /// </summary>
        BmsEntity bmsEntity;
        #endregion

        #region 屬性

        /// <summary>
        /// 取得或設定一個值，表示工作目錄。
        /// </summary>
        public string WorkDirectory { get; set; }

        /// <summary>
        /// 取得或設定一個值，表示壓縮檔檔名。
        /// </summary>
        public string ZipFileName { get; set; }

        /// <summary>
        /// 取得或設定一個值，表示密碼。
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 取得或設定要備份的伺服器設定值。
        /// </summary>
        public SystemSetting Server
        {
            get { return server; }
            set
            {
                server = value;
                // Clearing the cache makes the next template lookup use the new server's system
                // and server types instead of the previous server's.
                bmsEntity = null;
            }
        }

        /// <summary>
        /// 取得或設定一個值，表示是否中断備份程式。
        /// </summary>
        public CancellationToken CancellationToken { get; set; }

        #endregion

        /// <summary>
        /// 載入檔名對照。
        /// </summary>
        public void Load(string identifier)
        {
            var manager = new FileMappingManager();
            manager.Load();
            // Replaces any mappings loaded earlier, so a second Load switches all later operations
            // to the new identifier.
            _fileMappingCollection = manager.GetFileMapping(identifier);
        }

        /// <summary>
        /// 備份產出備份檔。
        /// </summary>
        public void Backup()
        {
            Backup(isConvert: true);
        }

        /// <summary>
        /// 備份產出備份檔。
        /// </summary>
        /// <param name="isConvert">是否轉檔。</param>
        public void Backup(bool isConvert)
        {
            var collection = new ArchiveFileCollection();
            collection.AddAllFiles(WorkDirectory, 0);
            // Conversion runs over the same collection before compression.
            if (isConvert)
                Convert(collection);
            Compress(collection);
        }

        /// <summary>
        /// 備份產出備份檔。
        /// </summary>
        /// <param name="files">FTP 檔案陣列。</param>
        public void Backup(FtpFile[] files)
        {
            Backup(files, isConvert: true);
        }

        /// <summary>
        /// 備份產出備份檔。
        /// </summary>
        /// <param name="files">FTP 檔案陣列。</param>
        /// <param name="isConvert">是否轉檔。</param>
        public void Backup(FtpFile[] files, bool isConvert)
        {
            var collection = new ArchiveFileCollection();
            collection.AddFtpFiles(files);
            if (isConvert)
                Convert(collection);
            Compress(collection);
            // Streams are closed only after Compress has read them into the zip; files that never
            // got a local stream are skipped.
            files.Where(file => file.LocalStream != null).Iterate(file => file.LocalStream.Close());
        }

        void Compress(IEnumerable<ArchiveFileEntry> collection)
        {
            // The archive is created as WorkDirectory/ZipFileName, protected with Password.
            using (var zip = new ZipStream(Path.Combine(WorkDirectory, ZipFileName), Password))
            {
                //寫入備份說明。
                var logs = new LogCollection();
                // backup.txt is read first, so whatever LogStream loads from it is written back
                // together with the new entries.
                string logFileName = Path.Combine(WorkDirectory, "backup.txt");
                using (var stream = new LogStream(logFileName, GetSystemTemplatePath()))
                {
                    stream.Read(logs);
                }

                // Only entries whose mapping has EnableUpload are archived. IsRestore records
                // whether the mapping also allows download. The query is deferred and runs in the
                // loop below.
                var xx = from entry in collection
                         let mapping = _fileMappingCollection.GetFileMapping(entry.FullName)
                         where mapping != null && mapping.FileOperation.HasFlag(FileOperation.EnableUpload)
                         select new
                         {
                             Entry = entry,
                             Log = new LogEntity
                             {
                                 FileName = entry.FullName.Replace(Path.DirectorySeparatorChar, '/'), //Linux 與 Windows 不同，所以做轉換。
                                 Size = entry.Length,
                                 LastWriteDate = entry.LastWriteTime,
                                 IsSuccess = true,
                                 IsRestore = mapping.FileOperation.HasFlag(FileOperation.EnableDownload)
                             }
                         };
                // The log stores names with '/' while the zip entry keeps FullName, so on Windows
                // "data\a.dat" is logged as "data/a.dat".
                foreach (var x in xx)
                {
                    logs.Add(x.Log);
                    zip.Write(x.Entry.Stream, x.Entry.FullName);
                }

                //寫入***
                using (var stream = new LogStream(logFileName, GetSystemTemplatePath()))
                {
                    // Rewritten after the loop so the file holds the earlier entries plus one per
                    // archived file.
                    stream.Write(logs);
                }
                // The rewritten log is read back from disk and stored at the archive root as
                // backup.txt, the name Extract looks for.
                var memory = new MemoryStream(System.IO.File.ReadAllBytes(logFileName));
                zip.Write(new ArchiveFileEntry("backup.txt", memory));

                //寫入版本相關資訊。
                if (!string.IsNullOrWhiteSpace(Server.Software.Version))
                {
                    // Written only when Server.Software.Version is non-blank; otherwise the
                    // archive has no version.txt.
                    var versionFileName = Path.Combine(WorkDirectory, "version.txt");
                    using (var stream = new VersionStream(versionFileName, GetSystemTemplatePath()))
                    {
                        stream.Write(Server);
                    }
                    memory = new MemoryStream(System.IO.File.ReadAllBytes(versionFileName));
                    zip.Write(new ArchiveFileEntry("version.txt", memory));
                }
            }
        }

        /// <summary>
        /// 依照設定檔轉檔。
        /// </summary>
        public void Convert()
        {
            var collection = new ArchiveFileCollection();
            collection.AddAllFiles(WorkDirectory, 0);
            Convert(collection);
        }

        /// <summary>
        /// 依照設定檔轉檔。
        /// </summary>
        public void Convert(FtpFile[] files)
        {
            var collection = new ArchiveFileCollection();
            collection.AddFtpFiles(files);
            Convert(collection);
        }

        /// <summary>
        /// Templates are loaded once, then each entry whose mapping has EnableConvert is output
        /// with the mapping's ReportType. FTP entries pass their stream; entries without a stream
        /// are converted by name.
        /// </summary>
        void Convert(IEnumerable<ArchiveFileEntry> entryCollection)
        {
            var converter = new ReportFileManager { WorkDirectory = WorkDirectory };
            converter.Load(GetSystemTemplatePath());
            foreach (var entry in entryCollection)
            {
                var mapping = _fileMappingCollection.GetFileMapping(entry.FullName);
                if (mapping != null && mapping.FileOperation.HasFlag(FileOperation.EnableConvert))
                {
                    if (entry.Stream != null)
                        converter.Output(entry.FullName, mapping.ReportType, entry.Stream);
                    else
                        converter.Output(entry.FullName, mapping.ReportType);
                }
            }
        }

        /// <summary>
        /// 解壓縮還原。
        /// </summary>
        public void Extract()
        {
            using (var zip = new ZipStream(Path.Combine(WorkDirectory, ZipFileName), Password))
            {
                // Reads the backup.txt entry, whose log is then parsed from zip.BaseStream.
                zip.Read("backup.txt");
                var logs = new LogCollection();

                using (var stream = new LogStream(zip.BaseStream, GetSystemTemplatePath()))
                {
                    stream.Read(logs);
                }

                // Log names use '/', so they are switched back to the native separator before the
                // mapping lookup. Entries missing from the archive or whose mapping lacks
                // EnableDownload are skipped.
                var xx = from log in logs.Cast<LogEntity>()
                         where zip.Exists(log.FileName)
                         let mapping = _fileMappingCollection.GetFileMapping(log.FileName.Replace('/', Path.DirectorySeparatorChar))
                         where mapping != null && mapping.FileOperation.HasFlag(FileOperation.EnableDownload)
                         let localFileName = GetExtractFileName(log, mapping)
                         select new { log, localFileName };

                // Materializing the query finishes all zip.Exists checks before any extraction
                // begins.
                foreach (var x in xx.ToArray())
                {
                    zip.Extract(x.log.FileName, x.localFileName);
                }
            }
        }

        /// <summary>
        /// Takes the text after the last '/' as the file name; "data/a.dat" gives "a.dat". Without
        /// EnableCreateFile the result is WorkDirectory/a.dat. With it, the mapping Name is the
        /// subdirectory, e.g. "reports\daily" gives WorkDirectory\reports\daily\a.dat. KeepFileName
        /// instead splits the Name, so "reports\daily.dat" gives WorkDirectory\reports\daily.dat.
        /// </summary>
        string GetExtractFileName(LogEntity log, FileMappingEntity mapping)
        {
            string fileName = log.FileName.Substring(log.FileName.LastIndexOf('/') + 1);
            if (!mapping.FileOperation.HasFlag(FileOperation.EnableCreateFile))
                return Path.Combine(WorkDirectory, fileName); //不指定目錄。

            string relativePath = mapping.Name;
            if (mapping.FileOperation.HasFlag(FileOperation.KeepFileName))
            {
                var parts = mapping.Name.Split(Path.DirectorySeparatorChar);
                fileName = parts[parts.Length - 1];
                relativePath = string.Join("" + Path.DirectorySeparatorChar, parts, 0, parts.Length - 1);
            }
            string directory = Path.Combine(WorkDirectory, relativePath);
            // Creates the target folder on demand so zip.Extract has somewhere to write.
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
            return Path.Combine(directory, fileName);
        }

        /// <summary>
        /// 搬移檔案。
        /// </summary>
        /// <param name="destinationDirectory">當目的目錄已有原始檔時，將會被覆寫。</param>
        public void Move(string destinationDirectory)
        {
            var collection = new ArchiveFileCollection();
            collection.AddAllFiles(WorkDirectory, 0);
            Move(destinationDirectory, collection);
        }

        /// <summary>
        /// 搬移檔案。
        /// </summary>
        /// <param name="files">FTP 檔案陣列。</param>
        public void Move(string destinationDirectory, FtpFile[] files)
        {
            var collection = new ArchiveFileCollection();
            collection.AddFtpFiles(files);
            Move(destinationDirectory, collection);
            files.Select(file => file.LocalStream).Where(stream => stream != null).Iterate(stream => stream.Close());
        }

        /// <summary>
        /// Only entries whose mapping has EnableCreateFile are moved, each to the path
        /// BuildDestinationPath gives.
        /// </summary>
        void Move(string destinationDirectory, IEnumerable<ArchiveFileEntry> entries)
        {
            var files = from entry in entries.Cast<ArchiveFileEntry>()
                        let mapping = _fileMappingCollection.GetFileMapping(entry.FullName)
                        where mapping != null && mapping.FileOperation.HasFlag(FileOperation.EnableCreateFile)
                        select new { Source = entry.FullName, Destination = BuildDestinationPath(destinationDirectory, entry, mapping), entry.Stream };
            foreach (var file in files)
            {
                // In-memory content, as from FTP, is written to the destination; there is no
                // source file on disk to move.
                if (file.Stream is MemoryStream memory)
                {
                    MoveFileSafe(memory, file.Destination);
                    continue;
                }

                // A source that is neither a file nor a directory is skipped.
                var attribute = PathUtility.GetFileAttribute(file.Source);
                if (attribute == FileSystemAttribute.File)
                {
                    MoveFileSafe(file.Source, file.Destination);
                    continue;
                }
                else if (attribute == FileSystemAttribute.Directory)
                {
                    MoveDirectorySafe(file.Source, file.Destination);
                    continue;
                }
            }
        }

        /// <summary>
        /// 移動檔案。
        /// </summary>
        static void MoveFileSafe(string srcFileName, string destFileName)
        {
            PrepareMoving(destFileName);
            System.IO.File.Move(srcFileName, destFileName);
        }

        /// <summary>
        /// 移動檔案。
        /// </summary>
        static void MoveFileSafe(MemoryStream memory, string destFileName)
        {
            PrepareMoving(destFileName);
            System.IO.File.WriteAllBytes(destFileName, memory.ToArray());
        }

        /// <summary>
        /// 移動檔案前置作業。
        /// </summary>
        /// <param name="destFileName">目的檔案位置。</param>
        static void PrepareMoving(string destFileName)
        {
            // A missing folder is created; otherwise any existing destination file is deleted,
            // because File.Move throws when the target exists.
            string destDirectoryName = Path.GetDirectoryName(destFileName);
            if (!Directory.Exists(destDirectoryName))
                Directory.CreateDirectory(destDirectoryName);
            else
                System.IO.File.Delete(destFileName);
        }

        /// <summary>
        /// 移動目錄。
        /// </summary>
        static void MoveDirectorySafe(string srcDirName, string destDirName)
        {
            // Directory.Move fails when the target exists, so the existing target and all of its
            // contents are deleted first.
            if (Directory.Exists(destDirName)) Directory.Delete(destDirName, recursive: true);
            Directory.Move(srcDirName, destDirName);
        }

        /// <summary>
        /// 複製檔案。
        /// </summary>
        public void Copy(string destinationDirectory, bool overwrite)
        {
            var collection = new ArchiveFileCollection();
            collection.AddAllFiles(WorkDirectory, 0);
            Copy(destinationDirectory, collection, overwrite);
        }

        /// <summary>
        /// 複製檔案。
        /// </summary>
        void Copy(string destinationDirectory, IEnumerable<ArchiveFileEntry> entries, bool overwrite)
        {
            // Entries whose FullName has no directory part are skipped, such as a root path, for
            // which GetDirectoryName returns null. The rest need a mapping with EnableCreateFile.
            var files = from entry in entries.Cast<ArchiveFileEntry>()
                        where Path.GetDirectoryName(entry.FullName) != null
                        let mapping = _fileMappingCollection.GetFileMapping(entry.FullName)
                        where mapping != null && mapping.FileOperation.HasFlag(FileOperation.EnableCreateFile)
                        select new { Source = entry.FullName, Destination = BuildDestinationPath(destinationDirectory, entry, mapping), entry.Stream };
            foreach (var file in files)
            {
                // Checked before each entry. Files copied before cancellation stay in place, and
                // the exception leaves the rest uncopied.
                CancellationToken.ThrowIfCancellationRequested();
                if (file.Stream is MemoryStream memory)
                {
                    CopyFileSafe(memory, file.Destination, overwrite);
                    continue;
                }

                var attribute = PathUtility.GetFileAttribute(file.Source);
                if (attribute == FileSystemAttribute.File)
                {
                    CopyFileSafe(file.Source, file.Destination, overwrite);
                    continue;
                }
                if (attribute == FileSystemAttribute.Directory)
                {
                    // Copies only the files directly inside the source directory;
                    // Directory.GetFiles here does not descend into subdirectories.
                    if (!Directory.Exists(file.Destination)) Directory.CreateDirectory(file.Destination);
                    foreach (string srcFileName in Directory.GetFiles(file.Source))
                    {
                        string destFileName = Path.Combine(file.Destination, Path.GetFileName(srcFileName));
                        CopyFileSafe(srcFileName, destFileName, overwrite);
                    }
                    continue;
                }
            }
        }

        static void CopyFileSafe(string srcFileName, string destFileName, bool overwrite)
        {
            // When overwrite is false and the destination exists, the file is skipped without
            // error.
            if (!CanCopyFile(destFileName, overwrite)) return;
            string destDirectoryName = Path.GetDirectoryName(destFileName);
            if (!Directory.Exists(destDirectoryName))
                Directory.CreateDirectory(destDirectoryName);
            System.IO.File.Copy(srcFileName, destFileName, overwrite);
        }

        static void CopyFileSafe(MemoryStream memory, string destFileName, bool overwrite)
        {
            if (!CanCopyFile(destFileName, overwrite)) return;
            string destDirectoryName = Path.GetDirectoryName(destFileName);
            if (!Directory.Exists(destDirectoryName))
                Directory.CreateDirectory(destDirectoryName);
            System.IO.File.WriteAllBytes(destFileName, memory.ToArray());
        }

        static bool CanCopyFile(string destFileName, bool overwrite)
        {
            // Copying is allowed when overwriting is requested or the destination does not exist
            // yet.
            return overwrite || !System.IO.File.Exists(destFileName);
        }

        /// <summary>
        /// 列出 FTP 路徑下的檔案。
        /// </summary>
        public IEnumerable<ListEntry> Check(Listing entries)
        {
            // Keeps listing entries with a mapping whose operation is not None. The result is
            // deferred, so it uses the mappings loaded when it is enumerated.
            var result = from x in entries.OfType<ListEntry>()
                         let mapping = _fileMappingCollection.GetFileMapping(x.FullPath())
                         where mapping != null && mapping.FileOperation != FileOperation.None
                         select x;
            return result;
        }

        /// <summary>
        /// Normally returns destination/mapping Name/entry Name, e.g. "reports\daily" and "a.dat"
        /// give dest\reports\daily\a.dat. KeepFileName takes the file name from the last Name
        /// segment, so "reports\daily.dat" gives dest\reports\daily.dat, and a single segment
        /// "daily.dat" gives dest\daily.dat.
        /// </summary>
        string BuildDestinationPath(string destinationDirectory, ArchiveFileEntry entry, FileMappingEntity mapping)
        {
            string fileName = entry.Name;
            string relativePath = mapping.Name;
            if (mapping.FileOperation.HasFlag(FileOperation.KeepFileName))
            {
                var parts = mapping.Name.Split(Path.DirectorySeparatorChar);
                fileName = parts[parts.Length - 1];
                relativePath = string.Join("" + Path.DirectorySeparatorChar, parts, 0, parts.Length - 1);
            }

            return Path.Combine(Path.Combine(destinationDirectory, relativePath), fileName);
        }

        static string GetDefaultPath()
        {
            return Path.Combine(ApplicationUtility.GetApplicationPath(), ApplicationUtility.GetApplicationSetting("Template"));
        }

        /// <summary>
        /// Reads the BMS collection only on the first call after Server is set, matching Server's
        /// SystemType and ServerType. The entity's TemplateFilePath is resolved against the
        /// application path. Server must be assigned before any operation that needs templates.
        /// </summary>
        string GetSystemTemplatePath()
        {
            if (bmsEntity == null)
            {
                var serializer = new BmsSerializer();
                var bmsCollection = serializer.Read();
                bmsEntity = bmsCollection.GetEntity(Server.SystemType, Server.ServerType);
            }
            return Path.Combine(ApplicationUtility.GetApplicationPath(), bmsEntity.TemplateFilePath);
        }
    }
}
