/*
 * Contract for an FTP client. Connection settings (server, credentials, timeout, transfer file
 * type and charset) sit beside raw commands sent through Invoke and file operations that list,
 * download, upload and delete. Each transfer has a single-file form, a stream form, and a form
 * that walks a root by search pattern and can optionally reach into subdirectories.
 */
using VALRIVIA.Framework.Net.Ftp;

namespace Midarel.RCS.Connects
{
    public interface IFtpClient
    {
        string Server { get; set; }

        int Timeout { get; set; }

        string Username { get; set; }

        string Password { get; set; }

        FileType FileType { get; set; }

        string Charset { get; set; }

        bool Connected { get; }

        Invoke Invoke(FtpCommand command);

        Invoke Invoke(FtpCommand command, string modifier);

        /// <summary>
        /// Only this overload exposes the throwExeption switch; the shorter overloads leave its
        /// value to the implementation.
        /// </summary>
        Invoke Invoke(FtpCommand command, string modifier, bool throwExeption);

        void ApplyExtension();

        void Clear();

        void Clear(int milliseconds);

        void Close();

        void SetDirectory(string remoteDirectory);

        Listing List(string searchPattern, bool full);

        Listing List(string searchPattern, string path, bool full);

        FtpFile Get(string remoteFileName, string localFileName);

        /// <summary>
        /// The pattern forms return arrays of FtpFile, while the single-name and stream forms
        /// return one.
        /// </summary>
        FtpFile[] Get(string remoteRoot, string searchPattern, bool subDirectories);

        FtpFile[] Get(string remoteRoot, string searchPattern, string localRoot, bool subDirectories, bool synchronize);

        FtpFile Get(string remoteFileName, System.IO.Stream localStream);

        FtpFile Put(string localFileName, string remoteFileName);

        FtpFile[] Put(FtpFile[] localFiles, string remoteRoot, bool subDirectories);

        FtpFile[] Put(string localRoot, string searchPattern, string remoteRoot, bool subDirectories, bool synchronize);

        FtpFile Put(System.IO.Stream localStream, string remoteFileName);

        FtpFile[] Delete(string searchPattern, bool subDirectories, bool removeEmptyDirectories);

        FtpFile Delete(string remoteRoot, string remoteFileName);

        /// <summary>
        /// This form anchors the search pattern at remoteRoot; the three-argument form takes no
        /// root.
        /// </summary>
        FtpFile[] Delete(string remoteRoot, string searchPattern, bool subDirectories, bool removeEmptyDirectories);
    }
}
