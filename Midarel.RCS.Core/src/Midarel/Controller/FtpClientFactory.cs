/*
 * Gives each controller connection an FTP client: Create wraps a new framework FtpClient, set only
 * to passive mode, in a private adapter that implements IFtpClient. The adapter forwards every
 * property and method to the wrapped client, except ApplyExtension, which does nothing. Create
 * sets no server, user, password, timeout or charset. Those are written afterwards through the
 * adapter's properties, which set them straight on the wrapped client before it connects or lists.
 */
using System.IO;
using Midarel.RCS.Connects;
using Midarel.RCS.Preferences;
using VALRIVIA.Framework.Net.Ftp;

namespace Midarel.Controller
{
    /// <summary>Makes the FTP client of a controller: the framework's FtpClient in passive mode.</summary>
    public static class FtpClientFactory
    {
        /// <summary>
        /// The setting is not read, and each call builds a new client, so no two callers share a
        /// connection made here.
        /// </summary>
        public static IFtpClient Create(SystemSetting server)
        {
            // In passive mode the client opens the data connections towards the server, as PASV
            // does in FTP.
            return new FtpClientAdapter(new FtpClient { Passive = true });
        }

        /// <summary>Hands every call of <see cref="IFtpClient"/> on to the framework's client.</summary>
        private sealed class FtpClientAdapter : IFtpClient
        {
            /// <summary>
            /// This is the adapter's only state, so every value read through the adapter is the
            /// framework client's current value.
            /// </summary>
            private readonly FtpClient client;

            public FtpClientAdapter(FtpClient client)
            {
                this.client = client;
            }

            /// <summary>
            /// These properties keep no copy: a set goes straight to the wrapped client, and a get
            /// reads it back from there.
            /// </summary>
            public string Server { get { return client.Server; } set { client.Server = value; } }
            public int Timeout { get { return client.Timeout; } set { client.Timeout = value; } }
            public string Username { get { return client.Username; } set { client.Username = value; } }
            public string Password { get { return client.Password; } set { client.Password = value; } }
            public FileType FileType { get { return client.FileType; } set { client.FileType = value; } }
            public string Charset { get { return client.Charset; } set { client.Charset = value; } }
            public bool Connected { get { return client.Connected; } }

            public Invoke Invoke(FtpCommand command) { return client.Invoke(command); }
            public Invoke Invoke(FtpCommand command, string modifier) { return client.Invoke(command, modifier); }
            /// <summary>
            /// throwExeption is passed on as is, so whether a failed command throws is left to the
            /// framework client.
            /// </summary>
            public Invoke Invoke(FtpCommand command, string modifier, bool throwExeption) { return client.Invoke(command, modifier, throwExeption); }

            /// <summary>The framework's client needs no extension set up.</summary>
            public void ApplyExtension() { }

            public void Clear() { client.Clear(); }
            public void Clear(int milliseconds) { client.Clear(milliseconds); }
            public void Close() { client.Close(); }
            public void SetDirectory(string remoteDirectory) { client.SetDirectory(remoteDirectory); }
            /// <summary>
            /// ProxyInvoker's downloads call the overload with a folder, an empty pattern and full
            /// set to true, and then keep only the file entries of the listing.
            /// </summary>
            public Listing List(string searchPattern, bool full) { return client.List(searchPattern, full); }
            public Listing List(string searchPattern, string path, bool full) { return client.List(searchPattern, path, full); }
            /// <summary>
            /// ProxyInvoker's downloads fetch each chosen entry with this overload, from the
            /// entry's full remote path to a path under the work folder.
            /// </summary>
            public FtpFile Get(string remoteFileName, string localFileName) { return client.Get(remoteFileName, localFileName); }
            public FtpFile[] Get(string remoteRoot, string searchPattern, bool subDirectories) { return client.Get(remoteRoot, searchPattern, subDirectories); }
            public FtpFile[] Get(string remoteRoot, string searchPattern, string localRoot, bool subDirectories, bool synchronize) { return client.Get(remoteRoot, searchPattern, localRoot, subDirectories, synchronize); }
            public FtpFile Get(string remoteFileName, Stream localStream) { return client.Get(remoteFileName, localStream); }
            public FtpFile Put(string localFileName, string remoteFileName) { return client.Put(localFileName, remoteFileName); }
            public FtpFile[] Put(FtpFile[] localFiles, string remoteRoot, bool subDirectories) { return client.Put(localFiles, remoteRoot, subDirectories); }
            public FtpFile[] Put(string localRoot, string searchPattern, string remoteRoot, bool subDirectories, bool synchronize) { return client.Put(localRoot, searchPattern, remoteRoot, subDirectories, synchronize); }
            public FtpFile Put(Stream localStream, string remoteFileName) { return client.Put(localStream, remoteFileName); }
            /// <summary>
            /// The Delete overloads return whatever the framework client reports as deleted,
            /// unchanged.
            /// </summary>
            public FtpFile[] Delete(string searchPattern, bool subDirectories, bool removeEmptyDirectories) { return client.Delete(searchPattern, subDirectories, removeEmptyDirectories); }
            public FtpFile Delete(string remoteRoot, string remoteFileName) { return client.Delete(remoteRoot, remoteFileName); }
            public FtpFile[] Delete(string remoteRoot, string searchPattern, bool subDirectories, bool removeEmptyDirectories) { return client.Delete(remoteRoot, searchPattern, subDirectories, removeEmptyDirectories); }
        }
    }
}
