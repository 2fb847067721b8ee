/*
 * Runs an FTP client over raw TCP sockets. A control socket carries text commands and replies, and
 * a second socket, opened in passive mode for each transfer or listing, carries the data. Commands
 * go through Invoke, which builds the command text. Send then logs in on demand, writes the line
 * and reads one reply through Receive, which keeps any extra reply text in a pending buffer for
 * the next read. Transfers follow a fixed order: TYPE, PASV and the data connect, the transfer
 * command, moving the data, closing the data socket, then reading the final 226 reply. The Begin
 * methods run the same operations on delegate thread-pool threads and report through the End
 * events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Serialization;
using VALRIVIA.Framework.Net.Ftp;

namespace VALRIVIA.Framework.Net.Ftp
{
	// *************************************************************************
	public class FtpClient
	{
		// *********************************************************************
		#region Private Members (Properties)

		private string _server = string.Empty;
		/// <summary>
		/// Control-connection port used by Connect; 21 is the standard FTP control port.
		/// </summary>
		private int _serverPort = 21;
		private string _client = string.Empty;
		private int _clientPort = 0;
		private string _clientDataPort = "0";
		private string _username = string.Empty;
		private string _password = string.Empty;
		private string _account = string.Empty;
		/// <summary>
		/// Buffer size in bytes for every socket read and for each block moved by SendTransfer.
		/// Receive reads at most this many bytes per call, so a reply longer than this comes back
		/// across several Receive calls.
		/// </summary>
		private int _blockSize = 8192;
		/// <summary>
		/// Reply text that arrived after the first complete reply line; the next Receive returns it
		/// before reading the socket again, and Clear empties it.
		/// </summary>
		private string _pending = string.Empty;
		/// <summary>
		/// When true, Put(Stream, string) sends ALLO with the stream length before opening the data
		/// connection.
		/// </summary>
		private bool _allocate;
		private bool _passive = true;
		private bool _restart;
		/// <summary>
		/// Chooses the TYPE letter that Get and Put send before each transfer: Image gives I,
		/// Ebcdic gives E, and any other value gives A.
		/// </summary>
		private FileType _fileType = FileType.Ascii;
		/// <summary>
		/// Chooses the upload command in Put(Stream, string): Append gives APPE, Unique gives STOU,
		/// and anything else gives STOR.
		/// </summary>
		private StoreType _storeType;
		/// <summary>
		/// Send and receive timeout in milliseconds (30000 is 30 seconds), copied onto each socket
		/// when Connect or ConnectTransfer creates it.
		/// </summary>
		private int _timeout = 30000;
		/// <summary>
		/// Idle limit in milliseconds for ReceiveTransfer without a size; 0 turns the idle check
		/// off, so reading ends only when the server closes the data connection.
		/// </summary>
		private int _transferTimeout = 0;
		/// <summary>
		/// Encodes every command line and decodes every reply and listing; the Charset setter
		/// replaces it.
		/// </summary>
		private Encoding _encoding = Encoding.ASCII;
		/// <summary>
		/// Control connection: created by Connect, closed and set to null by Disconnect.
		/// </summary>
		private Socket _socket;
		/// <summary>
		/// Data connection for one transfer: created by ConnectTransfer and closed and set to null
		/// by DisconnectTransfer, which each transfer method calls before it reads the final reply.
		/// </summary>
		private Socket _socketTransfer;
		/// <summary>
		/// Address of the data endpoint resolved from the last PASV reply; reused while the reply's
		/// address text equals _address.
		/// </summary>
		private IPAddress _entry;
		/// <summary>
		/// Dotted address text from the last PASV reply, kept only to decide whether _entry must be
		/// resolved again.
		/// </summary>
		private string _address = string.Empty;

		#endregion

		// *********************************************************************
		#region Public Members (Properties)

		public string Server
		{
			get { return _server; }
			set { _server = value; }
		}
		public int ServerPort
		{
			get { return _serverPort; }
			set { _serverPort = value; }
		}

		public string Client
		{
			get { return _client; }
			set { _client = value; }
		}
		public int ClientPort
		{
			get { return _clientPort; }
			set { _clientPort = value; }
		}
		public string ClientDataPort
		{
			get { return _clientDataPort; }
			set { _clientDataPort = value; }
		}

		public string Username
		{
			get { return _username; }
			set { _username = value; }
		}
		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}
		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		public string Charset
		{
			get { return _encoding.WebName; }
			// Encoding.GetEncoding throws ArgumentException for a name it does not know, so an
			// unknown charset leaves the previous encoding in place.
			set { _encoding = Encoding.GetEncoding(value); }
		}

		public bool Allocate
		{
			get { return _allocate; }
			set { _allocate = value; }
		}
		public int BlockSize
		{
			get { return _blockSize; }
			set { _blockSize = value; }
		}
		public bool Passive
		{
			get { return _passive; }
			set { _passive = value; }
		}
		public bool Restart
		{
			get { return _restart; }
			set { _restart = value; }
		}

		public FileType FileType
		{
			get { return _fileType; }
			set { _fileType = value; }
		}
		public StoreType StoreType
		{
			get { return _storeType; }
			set { _storeType = value; }
		}

		public int Timeout
		{
			get { return _timeout; }
			// Read only when a socket is created, so a change after Connect or ConnectTransfer
			// takes effect on the next socket.
			set { _timeout = value; }
		}
		public int TransferTimeout
		{
			get { return _transferTimeout; }
			// Milliseconds of silence on the data socket after which a download of unknown size is
			// treated as finished.
			set { _transferTimeout = value; }
		}

		// *********************************************************************
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), XmlIgnore]
		public bool Connected
		{
			// Set to true only at the end of a successful Connect and back to false by Disconnect.
			get { return _connected; }
		}
		private bool _connected;

		// *********************************************************************
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), XmlIgnore]
		public bool Busy
		{
			get { return _busy; }
		}
		private bool _busy;
		#endregion

		#region Public Methods (Delete, Get, Invoke, List, Put, etc.)

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   コマンドを送信し、サーバーからの応答を取得します。</summary>
		/// <param name="command">コマンド</param>
		/// <returns>
		///   サーバーからの応答。 </returns>
		/// -----------------------------------------------------------------------------
		public Invoke Invoke(FtpCommand command)
		{
			// The modifier is empty, so commands that need an argument (CWD, DELE, MKD and the
			// like) throw ArgumentException through this overload.
			return Invoke(command, string.Empty);
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		///   コマンドを送信し、サーバーからの応答を取得します。</summary>
		/// <param name="command">コマンド</param>
		/// <param name="modifier">コマンド修飾子</param>
		/// <returns>
		///   サーバーからの応答。 </returns>
		/// -----------------------------------------------------------------------------
		public Invoke Invoke(FtpCommand command, string modifier)
		{
			// Passes throwExeption as true, so a reply code of 500 or more raises
			// ProtocolException from Send.
			return Invoke(command, modifier, true);
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		///   コマンドを送信し、サーバーからの応答を取得します。</summary>
		/// <param name="command">コマンド</param>
		/// <param name="modifier">コマンド修飾子</param>
		/// <returns>
		///   サーバーからの応答。 </returns>
		/// -----------------------------------------------------------------------------
		public Invoke Invoke(FtpCommand command, string modifier, bool throwExeption)
		{
			// Command text built by the switch, for example ChangeDir with "pub" gives "CWD pub".
			// Commands without an argument ignore the modifier.
			string request = string.Empty;
			// When true, Send first connects and logs in if the client is not connected. USER and
			// PASS set it false because Connect sends them itself while still unconnected, and
			// would otherwise reenter Connect.
			bool check = true;

			switch (command)
			{
				case (FtpCommand.Account): request = "ACCT"; break;
				case (FtpCommand.ChangeDir):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					request = "CWD " + modifier; break;
				case (FtpCommand.ChangeDirUp): request = "CDUP"; break;
				case (FtpCommand.Delete):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					request = "DELE " + modifier; break;
				case (FtpCommand.Help): request = "HELP"; break;
				case (FtpCommand.MakeDir):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					request = "MKD " + modifier; break;
				case (FtpCommand.NoOp): request = "NOOP"; break;
				case (FtpCommand.Null):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					// FtpCommand.Null sends the modifier verbatim as the whole line; the transfer
					// and listing methods use it for TYPE, PASV, ALLO, RETR, STOR, LIST and NLST.
					request = modifier; break;
				// An empty password is allowed here, unlike the user name, and produces the line
				// "PASS ".
				case (FtpCommand.Password): request = "PASS " + modifier; check = false; break;
				case (FtpCommand.PrintDir): request = "PWD"; break;
				case (FtpCommand.Quit): request = "QUIT"; break;
				case (FtpCommand.Reinitialize): request = "REIN"; break;
				case (FtpCommand.RemoveDir):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					request = "RMD " + modifier; break;
				case (FtpCommand.RenameFrom):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					request = "RNFR " + modifier; break;
				case (FtpCommand.RenameTo):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					request = "RNTO " + modifier; break;
				case (FtpCommand.SiteParameters): request = "SITE"; break;
				case (FtpCommand.Size):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					request = "SIZE " + modifier; break;
				case (FtpCommand.Status): request = "STAT"; break;
				case (FtpCommand.Structure):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					request = "STRU " + modifier; break;
				case (FtpCommand.StructureMount):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					request = "SMNT " + modifier; break;
				case (FtpCommand.System): request = "SYST"; break;
				case (FtpCommand.Username):
					if (string.IsNullOrEmpty(modifier))
					{
						throw new ArgumentException("不明なコマンド修飾子です。", "modifier");
					}
					// Connect calls this with _username, so an empty Username makes connecting
					// fail with ArgumentException before any login is sent.
					request = "USER " + modifier; check = false; break;
				// Any FtpCommand value without a case above is rejected here before anything is
				// sent.
				default: throw new ArgumentException("不明なFTPコマンドです。", "command");
			}

			// The returned Invoke pairs the exact request text with the parsed reply; for PASS
			// that text includes the password.
			Response response = Send(request, check, throwExeption);
			return new Invoke(request, response);
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   クライアントのファイルをサーバーに送信します。</summary>
		/// <param name="remoteFileName">サーバー上のアップロードされたファイル名</param>
		/// <param name="localFileName">クライアント上のアップロードされたファイル名</param>
		/// <returns>
		///   FTPファイル情報。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile Get(string remoteFileName, string localFileName)
		{
			// Trim is called before the check, so a null remoteFileName throws
			// NullReferenceException rather than ArgumentException.
			if (string.IsNullOrEmpty(remoteFileName.Trim()))
			{
				throw new ArgumentException("要求された引数に無効な文字が含まれているか、引数が空か、または空白スペースのみが含まれています。", "remoteFileName");
			}
			// An empty local name falls back to the last segment of the remote path, for example
			// "/pub/a.txt" gives "a.txt", created relative to the process's current directory.
			if (string.IsNullOrEmpty(localFileName.Trim()))
				localFileName = Path.GetFileName(remoteFileName);

			FtpFile file = null;
			// FileMode.Create creates or truncates the local file before any command is sent, so a
			// failed transfer leaves an empty or partial file behind.
			using (FileStream localStream = new FileStream(localFileName, FileMode.Create, FileAccess.Write))
			{
				file = this.Get(remoteFileName, localStream);
				// Rebuilds the result with the local file name and the local stream length,
				// keeping the byte count that the stream overload received.
				file = new FtpFile(localFileName, remoteFileName, localStream.Length, file.Count, FtpFileStatus.TransferCompleted);
			}
			return file;
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		///   クライアントのファイルをサーバーに送信します。</summary>
		/// <param name="remoteFileName">サーバー上のアップロードされたファイル名</param>
		/// <param name="localStream">クライアント上のアップロードされたファイル、ストリーム</param>
		/// <returns>
		///   FTPファイル情報。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile Get(string remoteFileName, Stream localStream)
		{
			// Downloads into a caller-owned stream, which is written from its current position and
			// never disposed here.
			if (string.IsNullOrEmpty(remoteFileName.Trim()))
			{
				throw new ArgumentException("要求された引数に無効な文字が含まれているか、引数が空か、または空白スペースのみが含まれています。", "remoteFileName");
			}

			// レコードストレージの設定
			string command = "TYPE ";
			// The TYPE command is sent before every download so that _fileType holds even after
			// List has switched the server to TYPE A.
			switch (_fileType)
			{
				case (FileType.Image): command += "I"; break;
				case (FileType.Ebcdic): command += "E"; break;
				case (FileType.Ascii):
				default: command += "A"; break;
			}

			// コマンド消費
			Invoke i = Invoke(FtpCommand.Null, command);
			// TYPE must be answered with 200; codes of 500 and up have already thrown inside Send.
			if (i.Response.Code != 200)
			{
				throw new ProtocolException(i.ToString());
			}

			// サーバーから接続
			this.ConnectTransfer();

			// データ転送
			i = Invoke(FtpCommand.Null, "RETR " + remoteFileName);
			// The data connection is opened before RETR so the passive endpoint exists when the
			// server starts sending. 150 and 125 both mean the transfer is starting.
			if (i.Response.Code != 150 && i.Response.Code != 125)
			{
				throw new ProtocolException(i.ToString());
			}

			// Reads the byte count some servers put in the 150 text. For example "Opening BINARY
			// mode data connection for a.bin (1024 bytes)." gives size 1024, and ReceiveTransfer
			// then stops after 1024 bytes instead of waiting for the server to close.
			string text = @"\((?<size>.*)\s+bytes\)";
			Regex r = new Regex(text);
			Match m = r.Match(i.Response.Text);
			int count = -1;
			long size = 0;
			// Without a parsable size the group value is empty, TryParse fails, and the read runs
			// until the server closes the socket or TransferTimeout expires.
			if (long.TryParse(m.Groups["size"].Value, out size))
				count = ReceiveTransfer(localStream, size);
			else
				count = ReceiveTransfer(localStream);

			// The count is what ReceiveTransfer wrote; it can be lower than the announced size if
			// the server closed early, and no error is raised for that.
			FtpFile file = new FtpFile(localStream, remoteFileName, count, FtpFileStatus.TransferCompleted);

			// 切断
			DisconnectTransfer();

			// The data socket has just been closed, and only then is the final reply read. Receive
			// may return it straight from _pending if it arrived in the same segment as the 150.
			Response response = new Response(Receive());
			if (response.Code != 226)
			{
				throw new ProtocolException(response.ToString());
			}

			//「0」の初期状態に戻します。
			if (localStream != null && localStream.CanSeek)
			{
				// Rewinds a seekable stream so the caller can read the downloaded data from its
				// start; a non-seekable stream is left at its end.
				localStream.Seek(0, SeekOrigin.Begin);
			}

			return file;
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   捜査パターンを使用して、複数のファイルをダウンロードします。</summary>
		/// <param name="remoteRoot">サーバー上のルートです。</param>
		/// <param name="searchPattern">空白の文字列が含まれているか、どのファイルも一致しません。</param>
		/// <param name="subDirectories">true、ネストのディレクトリに一致させ、それ以外の場合は false。</param>
		/// <returns>
		///   FTPファイルのアレイ情報。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile[] Get(string remoteRoot, string searchPattern, bool subDirectories)
		{
			// Remote paths are normalized to forward slashes with one trailing slash; an empty
			// root stays empty, so the listing uses only the pattern.
			remoteRoot = remoteRoot.Replace('\\', '/');
			if (remoteRoot.Length > 0 && !remoteRoot.EndsWith("/"))
			{
				remoteRoot += "/";
			}

			// initialize
			List<FtpFile> files = new List<FtpFile>();

			// begin
			MemoryStream localStream;
			string remoteFileName;
			// Uses the full LIST output, and only entries typed as File are downloaded;
			// directories, links and unknown lines are passed over.
			foreach (ListEntry e in List(searchPattern, remoteRoot, true))
			{
				switch (e.Type)
				{
					case (EntryType.File):
						// Each file gets its own MemoryStream, which stays open inside the
						// returned FtpFile and is rewound by Get for reading.
						localStream = new MemoryStream();
						// Strips any copy of the path already inside the entry name so it is not
						// doubled. For example Path "/data/" with Name "/data/a.txt" or "a.txt"
						// both give "/data/a.txt".
						remoteFileName = e.Path + e.Name.Replace(e.Path, string.Empty);
						files.Add(Get(remoteFileName, localStream));
						break;
				}
			}
			return files.ToArray();
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   クライアントのファイルをサーバーに送信します。捜査パターンを使用して、複数のファイルをアップロードします。</summary>
		/// <param name="remoteRoot">サーバー上のルートです。</param>
		/// <param name="searchPattern">空白の文字列が含まれているか、どのファイルも一致しません。</param>
		/// <param name="localRoot">クライアントのルートです。</param>
		/// <param name="subDirectories">true、ネストのディレクトリに一致させ、それ以外の場合は false。</param>
		/// <returns>
		///   FTPファイル情報。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile[] Get(string remoteRoot, string searchPattern, string localRoot, bool subDirectories, bool synchronize)
		{
			remoteRoot = remoteRoot.Replace('\\', '/');
			if (remoteRoot.Length > 0 && !remoteRoot.EndsWith("/"))
			{
				remoteRoot += "/";
			}
			// Local paths are normalized to backslashes with one trailing backslash, matching the
			// folder text built from remote paths below.
			localRoot = localRoot.Replace('/', '\\');
			if (localRoot.Length > 0 && !localRoot.EndsWith("\\"))
			{
				localRoot += "\\";
			}

			// initialize
			List<FtpFile> files = new List<FtpFile>();

			// begin
			string localFolder;
			string localFileName;
			FileInfo info;
			string remoteFileName;
			foreach (ListEntry e in List(searchPattern, remoteRoot, true))
			{
				switch (e.Type)
				{
					case (EntryType.File):
						// GetFullPath resolves a relative localRoot against the process's current
						// directory.
						localFolder = Path.GetFullPath(localRoot);
						if (subDirectories)
						{
							// Drops the leading slash so the remote path nests under localRoot.
							// For example localRoot "C:\dl\" with Path "/pub/x" gives
							// "C:\dl\pub\x\".
							if (e.Path.Length > 0 && e.Path.StartsWith("/"))
							{
								localFolder += e.Path.Substring(1).Replace('/', '\\');
							}
							else
							{
								localFolder += e.Path.Replace('/', '\\');
							}
							if (e.Path.Length > 0 && !e.Path.EndsWith("/"))
							{
								localFolder += "\\";
							}

							// Entries whose path resolves outside localRoot, for example through
							// ".." segments, are skipped without a result entry and before any
							// folder is created.
							if (!IsUnderFolder(localFolder, localRoot))
							{
								continue;
							}

							// フォルダの作成
							if (!Directory.Exists(localFolder))
							{
								Directory.CreateDirectory(localFolder);
							}
						}
						localFileName = localFolder + e.Name.Replace(e.Path, string.Empty);
						// The file name is checked as well, since the entry name can carry its own
						// path segments that leave the folder.
						if (!IsUnderFolder(localFileName, localRoot))
						{
							continue;
						}
						// Synchronizing compares only byte length: a local file with the same size
						// as the listed Size is skipped, whatever its content or date.
						if (synchronize)
						{
							if (File.Exists(localFileName))
							{
								info = new FileInfo(localFileName);
								if (info.Length == e.Size)
								{
									continue;
								}
							}
						}
						remoteFileName = e.Path + e.Name.Replace(e.Path, string.Empty);
						// Downloads through Get(string, string), which overwrites the local file
						// with FileMode.Create.
						files.Add(Get(remoteFileName, localFileName));
						break;
				}
			}
			return files.ToArray();
		}

		/// <summary>
		/// Decides whether path lies inside folder after both are resolved to full paths, so
		/// "C:\dl\a\..\..\x" resolves to "C:\x" and is rejected. A separator is added to the root
		/// so that "C:\dl" does not accept "C:\dlx\f.txt", and the comparison ignores case.
		/// </summary>
		private static bool IsUnderFolder(string path, string folder)
		{
			string full = Path.GetFullPath(path);
			string root = Path.GetFullPath(folder);
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				root += Path.DirectorySeparatorChar;
			}
			return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   クライアントのファイルをサーバーに送信します。</summary>
		/// <param name="localFileName">クライアント上のアップロードされたファイル名</param>
		/// <param name="remoteFileName">サーバー上のアップロードされたファイル名</param>
		/// <returns>
		///   FTPファイル情報。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile Put(string localFileName, string remoteFileName)
		{
			// Trim is called before the check, so a null localFileName throws
			// NullReferenceException.
			if (string.IsNullOrEmpty(localFileName.Trim()))
			{
				throw new ArgumentException("要求された引数に無効な文字が含まれているか、引数が空か、または空白スペースのみが含まれています。", "localFileName");
			}
			if (string.IsNullOrEmpty(remoteFileName.Trim()))
			{
				remoteFileName = Path.GetFileName(localFileName);
			}
			FtpFile file = null;
			// The file is opened before any command is sent, so a missing file throws
			// FileNotFoundException without touching the connection. FileShare.Read lets other
			// readers keep the file open.
			using (FileStream localStream = new FileStream(localFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				file = this.Put(localStream, remoteFileName);
				// Rebuilds the result with both names and the local file length, keeping the sent
				// byte count from the stream overload.
				file = new FtpFile(localFileName, remoteFileName, localStream.Length, file.Count, FtpFileStatus.TransferCompleted);
			}
			return file;
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		///   ストリームファイルをサーバーに送信します。</summary>
		/// <param name="localStream">クライアント上のアップロードされたファイル、ストリーム</param>
		/// <param name="remoteFileName">サーバー上のアップロードされたファイル名</param>
		/// <returns>
		///   FTPファイル情報。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile Put(Stream localStream, string remoteFileName)
		{
			// The stream is read from its current position to its end and is not rewound or
			// disposed here.
			if (string.IsNullOrEmpty(remoteFileName.Trim()))
			{
				throw new ArgumentException("要求された引数に無効な文字が含まれているか、引数が空か、または空白スペースのみが含まれています。", "remoteFileName");
			}

			// レコードストレージの設定
			string command = "TYPE ";
			switch (_fileType)
			{
				case (FileType.Image): command += "I"; break;
				case (FileType.Ebcdic): command += "E"; break;
				case (FileType.Ascii):
				default: command += "A"; break;
			}

			// コマンド消費
			Invoke i = Invoke(FtpCommand.Null, command);
			// TYPE must be answered with 200 before the data connection is opened.
			if (i.Response.Code != 200)
			{
				throw new ProtocolException(i.ToString());
			}

			// one record of data for storing can also be transmitted 
			if (_allocate)
			{
				// Stream.Length is read here, so with Allocate set a stream that cannot seek
				// throws NotSupportedException. The server may answer 200 or 202, where 202 means
				// no allocation was needed.
				command = "ALLO " + localStream.Length;
				i = Invoke(FtpCommand.Null, command);
				if (i.Response.Code != 200 && i.Response.Code != 202)
				{
					throw new ProtocolException(i.ToString());
				}
			}

			// サーバーから接続
			this.ConnectTransfer();

			// store file
			command = remoteFileName;
			// The data connection is already open at this point, matching the order Get uses:
			// PASV, then the store command.
			switch (_storeType)
			{
				case (StoreType.Append): command = "APPE " + command; break;
				case (StoreType.Unique): command = "STOU " + command; break;
				case (StoreType.Store):
				default: command = "STOR " + command; break;
			}

			// data transfer
			i = Invoke(FtpCommand.Null, command);
			// 150 or 125 means the server is ready to receive on the data connection.
			if (i.Response.Code != 150 && i.Response.Code != 125)
			{
				throw new ProtocolException(i.ToString());
			}
			// Counts the bytes read from the stream and sent; the data socket is closed next,
			// which in stream mode is how the server learns the file has ended.
			int count = SendTransfer(localStream);
			FtpFile file = new FtpFile(remoteFileName, count, FtpFileStatus.TransferCompleted);

			// 切断            
			DisconnectTransfer();

			// The 226 reply is read only after the data socket is closed, because the server sends
			// it once it has seen the end of the data.
			Response response = new Response(Receive());
			if (response.Code != 226)
			{
				throw new ProtocolException(response.ToString());
			}
			return file;
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   クライアントのファイルをサーバーに送信します。捜査パターンを使用して、複数のファイルをアップロードします。</summary>
		/// <param name="localFiles">クライアントルートです。</param>
		/// <param name="remoteRoot">サーバー上のルートです。</param>
		/// <param name="subDirectories">true、ネストのディレクトリに一致させ、それ以外の場合は false。</param>
		/// <returns>
		///   FTPファイル情報。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile[] Put(FtpFile[] localFiles, string remoteRoot, bool subDirectories)
		{
			remoteRoot = remoteRoot.Replace('\\', '/');
			if (remoteRoot.Length > 0 && !remoteRoot.EndsWith("/"))
			{
				remoteRoot += "/";
			}

			// initialize
			List<FtpFile> files = new List<FtpFile>();

			// begin
			foreach (FtpFile file in localFiles)
			{
				// Entries without a local file name upload from their stream after a rewind; a
				// stream that cannot seek or read is skipped and adds nothing to the result.
				if (string.IsNullOrEmpty(file.LocalFileName) && file.LocalStream != null)
				{
					if (file.LocalStream.CanSeek && file.LocalStream.CanRead)
					{
						file.LocalStream.Seek(0, SeekOrigin.Begin);
						files.Add(Put(file.LocalStream, file.RemoteFileName));
					}
				}
				else
				{
					// Every other entry uploads by file name, so an entry whose name and stream
					// are both empty ends the loop with the ArgumentException or
					// NullReferenceException from Put.
					files.Add(Put(file.LocalFileName, file.RemoteFileName));
				}
			}
			return files.ToArray();
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		///   クライアントのファイルをサーバーに送信します。捜査パターンを使用して、複数のファイルをアップロードします。</summary>
		/// <param name="localRoot">クライアントのルートです。</param>
		/// <param name="searchPattern">空白の文字列が含まれているか、どのファイルも一致しません。</param>
		/// <param name="remoteRoot">サーバー上のルートです。</param>
		/// <param name="subDirectories">true、ネストのディレクトリに一致させ、それ以外の場合は false。</param>
		/// <returns>
		///   FTPファイル情報。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile[] Put(string localRoot, string searchPattern, string remoteRoot, bool subDirectories, bool synchronize)
		{
			// フォルダ名を接頭辞「/」を制御します
			remoteRoot = remoteRoot.Replace('\\', '/');
			if (remoteRoot.Length > 0 && !remoteRoot.EndsWith("/"))
			{
				remoteRoot += "/";
			}
			// Trailing backslash added so DirectoryInfo and GetFullPath treat localRoot as a
			// folder.
			localRoot = localRoot.Replace('/', '\\');
			if (localRoot.Length > 0 && !localRoot.EndsWith("\\"))
			{
				localRoot += "\\";
			}

			// initialize
			List<FtpFile> files = new List<FtpFile>();

			// begin
			DirectoryInfo localDirectory = new DirectoryInfo(localRoot);
			string localFileName;
			string remoteFileName;
			// Only the files directly in localRoot are matched; GetFiles is called without a
			// recursive option. When subDirectories is set, the folder's own name is put in front
			// with a slash.
			foreach (FileInfo info in localDirectory.GetFiles(searchPattern))
			{
				localFileName = info.FullName;
				remoteFileName = info.Name;
				if (subDirectories)
				{
					remoteFileName = localDirectory.Name + "/" + remoteFileName;
				}
				// With an empty remoteRoot the name stays relative and lands in the server's
				// working directory.
				remoteFileName = remoteRoot + remoteFileName;
				files.Add(this.Put(localFileName, remoteFileName));
			}
			return files.ToArray();
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   リストを取得します。</summary>
		/// <param name="searchPattern">空白の文字列が含まれているか、どのファイルも一致しません。</param>
		/// <param name="full">
		///   false、実際のファイルの名前を一覧表示します。
		///   <para>true、出力1行ラインごとにつきファイル情報を返します。</para>
		/// </param>
		/// <returns>
		///   リストを入力します。 </returns>
		/// -----------------------------------------------------------------------------
		public Listing List(string searchPattern, bool full)
		{
			// The path is empty, so the listing is of searchPattern alone, relative to the
			// server's working directory.
			return this.List(searchPattern, string.Empty, full);
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		///   リストを取得します。</summary>
		/// <param name="searchPattern">空白の文字列が含まれているか、どのファイルも一致しません。</param>
		/// <param name="path">ディレクトリ文字列。</param>
		/// <param name="full">
		///   false、実際のファイルの名前を一覧表示します。
		///   <para>true、出力1行ラインごとにつきファイル情報を返します。</para>
		/// </param>
		/// <returns>
		///   リストを入力します。 </returns>
		/// -----------------------------------------------------------------------------
		public Listing List(string searchPattern, string path, bool full)
		{
			// Listings are always read in ASCII type, whatever _fileType holds; Get and Put send
			// their own TYPE again before transferring.
			Invoke response = Invoke(FtpCommand.Null, "TYPE A");
			if (response.Response.Code != 200)
			{
				throw new ProtocolException(response.ToString());
			}
			// The passive data connection must be open before LIST or NLST, which start sending on
			// it at once.
			this.ConnectTransfer();
			string request = Convert.ToString(full ? "LIST " : "NLST ") + path + searchPattern;
			response = this.Invoke(FtpCommand.Null, request);
			if (response.Response.Code != 150 && response.Response.Code != 125)
			{
				throw new ProtocolException(response.ToString());
			}
			string text = string.Empty;
			using (MemoryStream localStream = new MemoryStream())
			{
				// No size is known for a listing, so reading ends when the server closes the data
				// socket or TransferTimeout expires.
				this.ReceiveTransfer(localStream);
				// The whole listing is decoded at once, so a multi-byte character split across two
				// received blocks still decodes correctly.
				text = this._encoding.GetString(localStream.ToArray());
			}
			this.DisconnectTransfer();

			Response x = new Response(this.Receive());
			if (x.Code != 226)
			{
				throw new ProtocolException(x.ToString());
			}

			// Listing parses the text; the path is passed so each entry can carry the folder it
			// was listed from.
			return new Listing(text, path, full);
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   ワーキングディレクトリを取得します。</summary>
		/// <returns>
		///   作業ディレクトリです。 </returns>
		/// -----------------------------------------------------------------------------
		public string GetDirectory()
		{
			Invoke response = this.Invoke(FtpCommand.PrintDir);
			// The reply text is returned as Response produced it; no quoted directory name is
			// extracted here.
			return response.Response.Text;
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		///   ワーキングディレクトリを設定します。</summary>
		/// <param name="remoteDirectory">サーバー上のワーキング·ディレクトリです。</param>
		/// <returns>
		///   サーバーからの応答。 </returns>
		/// -----------------------------------------------------------------------------
		public Invoke SetDirectory(string remoteDirectory)
		{
			Invoke response = this.Invoke(FtpCommand.ChangeDir, remoteDirectory);
			// 250 is the only accepted success code; codes of 500 and up have already thrown
			// inside Send.
			if (response.Response.Code != 250)
			{
				throw new ProtocolException(response.ToString());
			}
			return response;
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   ファイルのサイズを取得します。</summary>
		/// <param name="remoteFileName">サーバー上のファイル名です。</param>
		/// <returns>
		///   remoteFileNameに指定したファイルのサイズ。 </returns>
		/// -----------------------------------------------------------------------------
		public long GetSize(string remoteFileName)
		{
			Invoke response = this.Invoke(FtpCommand.Size, remoteFileName);
			if (response.Response.Code != 213)
			{
				throw new ProtocolException(response.ToString());
			}
			// The reply text must be a plain number; anything else makes long.Parse throw
			// FormatException.
			return long.Parse(response.Response.Text);
		}


		// -----------------------------------------------------------------------------
		/// <summary>
		///   サーバ上のファイルの名前を変更します。</summary>
		/// <param name="fromFileName">サーバー上のファイルの名前が変更されるファイル名です。</param>
		/// <param name="toFileName">サーバ上のファイルの変更名(新ファイル名)です。</param>
		/// <returns>
		///   サーバーからの応答。 </returns>
		/// -----------------------------------------------------------------------------
		public Invoke Rename(string fromFileName, string toFileName)
		{
			// RNFR must be accepted with 350 before RNTO is sent, since the server pairs the two
			// commands.
			Invoke response = this.Invoke(FtpCommand.RenameFrom, fromFileName);
			if (response.Response.Code != 350)
			{
				throw new ProtocolException(response.ToString());
			}
			response = this.Invoke(FtpCommand.RenameTo, toFileName);
			if (response.Response.Code != 250)
			{
				throw new ProtocolException(response.ToString());
			}
			return response;
		}

		// -----------------------------------------------------------------------------
		/// <summary>
		///   サーバー上にあるファイルを削除します。</summary>
		/// <param name="remoteRoot">サーバー上にある削除するファイルの親階層を示すルートフォルダです。</param>
		/// <param name="remoteFileName">サーバー上にある削除するファイルです。</param>
		/// <returns>
		///   サーバーからの応答。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile Delete(string remoteRoot, string remoteFileName)
		{
			remoteRoot = remoteRoot.Replace('\\', '/');
			if (remoteRoot.Length > 0 && !remoteRoot.EndsWith("/"))
			{
				remoteRoot += "/";
			}

			// The root is normalized to end in "/", so "pub" and "a.txt" give "pub/a.txt"; an
			// empty root leaves the name alone.
			string remoteFileNameDelete = remoteRoot + remoteFileName;
			FtpCommand requestCommand = FtpCommand.Delete;
			Invoke response = this.Invoke(requestCommand, remoteFileNameDelete);
			FtpFileStatus status = FtpFileStatus.DeleteCompleted;
			// Replies of 500 and up have already thrown inside Send, so DeleteFailed is reported
			// only for other codes, such as 4xx.
			if (response.Response.Code != 250)
			{
				status = FtpFileStatus.DeleteFailed;
			}
			// The returned entry carries the name without the root.
			return new FtpFile(remoteFileName, status);
		}
		// -----------------------------------------------------------------------------
		/// <summary>
		///   サーバー上にあるファイルを削除します。</summary>
		/// <param name="searchPattern">サーバー上にある削除するファイル名です。</param>
		/// <param name="subDirectories">サブディレクトリを指定するには、true; それ以外の場合は、falseです。</param>
		/// <param name="removeEmptyDirectories">true、からディレクトリを削除します。それ以外の場合は、false。</param>
		/// <returns>
		///   サーバーからの応答。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile[] Delete(string searchPattern, bool subDirectories, bool removeEmptyDirectories)
		{
			// An empty root lists searchPattern relative to the server's working directory.
			return this.Delete(string.Empty, searchPattern, subDirectories, removeEmptyDirectories);
		}
		// -----------------------------------------------------------------------------
		/// <summary>
		///   サーバー上にあるファイルを削除します。</summary>
		/// <param name="remoteRoot">サーバー上にある削除するファイルの親階層を示すルートフォルダです。</param>
		/// <param name="searchPattern">サーバー上にある削除するファイル名です。</param>
		/// <param name="subDirectories">サブディレクトリを指定するには、true; それ以外の場合は、falseです。</param>
		/// <param name="removeEmptyDirectories">true、からディレクトリを削除します。それ以外の場合は、false。</param>
		/// <returns>
		///   サーバーからの応答。 </returns>
		/// -----------------------------------------------------------------------------
		public FtpFile[] Delete(string remoteRoot, string searchPattern, bool subDirectories, bool removeEmptyDirectories)
		{
			remoteRoot = remoteRoot.Replace('\\', '/');
			if (remoteRoot.Length > 0 && !remoteRoot.EndsWith("/"))
			{
				remoteRoot += "/";
			}

			// initialize
			List<FtpFile> files = new List<FtpFile>();

			// begin
			FtpCommand requestCommand;
			string remoteFileNameDelete;
			Invoke response;
			FtpFileStatus status;
			foreach (ListEntry e in this.List(searchPattern, remoteRoot, true))
			{
				// Skips unparsed lines and the "." and ".." entries. Directories are removed only
				// when removeEmptyDirectories is true.
				if (e.Type != EntryType.Unknown && e.Name != "." && e.Name != ".." && (removeEmptyDirectories || e.Type != EntryType.Directory))
				{
					// Account is only a starting value; the switch replaces it with RemoveDir for
					// directories and Delete for files and links.
					requestCommand = FtpCommand.Account;
					switch (e.Type)
					{
						case (EntryType.Directory): requestCommand = FtpCommand.RemoveDir; break;
						case (EntryType.File):
						case (EntryType.Link):
							requestCommand = FtpCommand.Delete;
							break;
					}
					// Builds the full remote name as Get does; the next step replaces it with root
					// plus name when the listing gave the entry no path.
					remoteFileNameDelete = e.Path + e.Name.Replace(e.Path, string.Empty);
					if (string.IsNullOrEmpty(e.Path))
					{
						remoteFileNameDelete = remoteRoot + e.Name;
					}
					// A reply of 500 or more, for example RMD on a directory that still holds
					// files, throws from Send and ends the loop, and the results gathered so far
					// are not returned.
					response = this.Invoke(requestCommand, remoteFileNameDelete);
					status = FtpFileStatus.DeleteCompleted;
					if (response.Response.Code != 250)
					{
						status = FtpFileStatus.DeleteFailed;
					}
					// Results keep the entry name as listed, not the full path that was sent.
					files.Add(new FtpFile(e.Name, status));
				}
			}
			return files.ToArray();
		}
		#endregion

		#region Public Methods (Close)


		// -----------------------------------------------------------------------------
		public void Abort()
		{

		}
		// -----------------------------------------------------------------------------
		public void AbortTransfer()
		{

		}

		// -----------------------------------------------------------------------------
		/// <summary>
		///   FTP通信を閉じます。</summary>
		/// <returns>
		///   サーバーからの応答。 </returns>
		/// -----------------------------------------------------------------------------
		public Invoke Close()
		{
			// QUIT is sent without checking its reply, so Close does not throw for a refused QUIT.
			return Close(false);
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		///   FTP通信を閉じます。</summary>
		/// <returns>
		///   サーバーからの応答。 </returns>
		/// -----------------------------------------------------------------------------
		public Invoke Close(bool throwExeption)
		{
			Invoke response = null;
			// QUIT is sent only while connected, because Invoke with checking on would otherwise
			// open and log in a new connection just to quit it.
			if (this._connected)
			{
				// quit
				response = this.Invoke(FtpCommand.Quit, string.Empty, false);
				// The QUIT reply is checked for 221 only when requested; codes of 500 and up do
				// not throw because throwExeption is passed as false to Invoke.
				if (throwExeption && response.Response.Code != 221)
				{
					throw new ProtocolException(response.ToString());
				}
			}
			// The control socket is closed in every case. Close returns null when the client was
			// not connected.
			Disconnect();
			return response;
		}
		#endregion

		#region Protected Methods (Connect, Send, Receive, etc.)

		/// <summary>
		/// Opens the control connection, checks the 220 greeting, logs in with USER and, when
		/// asked, PASS, then drains any leftover reply lines. Send calls it on demand, so callers
		/// rarely need it directly.
		/// </summary>
		protected void Connect()
		{
			// A data connection left from an earlier session is closed before the new control
			// socket replaces _socket.
			if (_socket != null)
			{
				DisconnectTransfer();
			}
			// IPv4 only, which is why DNS results are searched for an InterNetwork address below.
			_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			_socket.SendTimeout = _timeout;
			_socket.ReceiveTimeout = _timeout;

			// server
			IPAddress address = null;
			if (!IPAddress.TryParse(_server, out address))
			{
				// When _server is not a literal IP, the first IPv4 address DNS returns is used. The
				// socket is IPv4 only.
				IPAddress[] addresses = Dns.GetHostEntry(_server).AddressList;
				// Falls back to the first address when DNS returns no IPv4 one; an empty address
				// list throws IndexOutOfRangeException here.
				address = addresses[0];
				foreach (IPAddress a in addresses)
				{
					if (a.AddressFamily == AddressFamily.InterNetwork)
					{
						address = a;
						break;
					}
				}
			}
			IPEndPoint serverEndPoint = new IPEndPoint(address, _serverPort);
			_socket.Connect(serverEndPoint);
			// The first reply on a new control connection is the greeting, and it must be 220
			// before any command is sent.
			Response response = new Response(Receive());
			if (response.Code != 220)
			{
				throw new ProtocolException(response.ToString());
			}

			// create advanced mode
			Invoke r = Invoke(FtpCommand.Username, _username);
			// 230 after USER means logged in without a password and 331 means a password is
			// required; any other code fails the connect.
			if (r.Response.Code != 331 && r.Response.Code != 230)
			{
				throw new ProtocolException(r.ToString());
			}
			if (r.Response.Code != 230)
			{
				r = Invoke(FtpCommand.Password, _password);
				// 202 is accepted as well as 230 for servers that need no password step.
				if (r.Response.Code != 230 && r.Response.Code != 202)
				{
					throw new ProtocolException(r.ToString());
				}
			}
			// Clear waits and discards any further lines, such as the rest of a multi-line
			// welcome, so later replies are not read out of order. _connected becomes true only
			// after this, so a failed login leaves it false and the next Send tries to connect
			// again.
			Clear();

			// connection setting to the end
			_connected = true;
		}
		/// <summary>
		/// Sends one command line and returns the next reply. When check is true it connects first
		/// if needed; when check is false and no control socket exists, _socket.Send throws
		/// NullReferenceException.
		/// </summary>
		protected Response Send(string request, bool check, bool throwExeption)
		{
			if (!this._connected)
			{
				if (check)
				{
					Connect();
				}
			}

			// send
			byte[] data = _encoding.GetBytes(request + "\r\n");
			// Every command is encoded with _encoding and ended with CRLF, as FTP requires.
			_socket.Send(data, data.Length, SocketFlags.None);

			// recieve
			Response response = new Response(Receive());
			// Only permanent failures (500 and up) throw; 4xx and unexpected 2xx or 3xx codes are
			// returned for the caller to check.
			if (throwExeption && response.Code >= 500)
			{
				throw new ProtocolException(response.ToString());
			}

			return response;
		}
		/// <summary>
		/// Returns one reply's text: pending text from an earlier read if any, otherwise one socket
		/// read of up to _blockSize bytes. Only the first complete single-line reply is returned,
		/// and the remainder goes back into _pending.
		/// </summary>
		protected string Receive()
		{
			// Pending text is used before the socket is read, so replies that arrived together are
			// handed out one per call.
			string text = _pending;
			_pending = string.Empty;
			if (text.Length == 0)
			{
				byte[] buffer = new byte[_blockSize];
				// Blocks until data arrives or ReceiveTimeout passes, which throws
				// SocketException. A return of 0 means the server closed the connection, and the
				// method then returns an empty string.
				int count = _socket.Receive(buffer, buffer.Length, SocketFlags.None);
				if (count > 0)
				{
					text += _encoding.GetString(buffer, 0, count);
				}
			}
			// A fast server can send two replies in one segment, such as the 150 and 226 of a short
			// transfer: the text after the first complete reply line is kept for the next call.
			Match first = Regex.Match(text, @"^\d{3} [^\n]*\n");
			// For example "150 Opening\r\n226 Done\r\n" returns "150 Opening\r\n" and keeps "226
			// Done\r\n". A multi-line reply such as "220-Welcome" does not match the pattern, so
			// the whole text is returned together.
			if (first.Success && first.Length < text.Length)
			{
				_pending = text.Substring(first.Length);
				text = first.Value;
			}
			return text;
		}

		/// -----------------------------------------------------------------------------
		public void Clear()
		{
			// Default settle time of 500 milliseconds, which is also how Connect calls it.
			Clear(500);
		}
		/// -----------------------------------------------------------------------------
		public void Clear(int milliseconds)
		{
			// Anything already buffered is dropped along with the socket data below.
			_pending = string.Empty;
			// Waits first so that lines still in transit arrive before Available is checked.
			Thread.Sleep(milliseconds);
			// Each round sleeps again before reading, so the call lasts at least the given time
			// and one more period for each round that finds data; everything read is discarded.
			while (this._socket.Available > 0)
			{
				System.Threading.Thread.Sleep(milliseconds);
				byte[] buffer = new byte[_blockSize];
				this._socket.Receive(buffer, buffer.Length, SocketFlags.None);
			}
		}

		/// <summary>
		/// Closes only the control socket; an open data socket is left to ConnectTransfer or
		/// Connect to close.
		/// </summary>
		protected void Disconnect()
		{
			if (_socket != null)
			{
				_socket.Close();
				_socket = null;
			}
			// Clearing the flag makes the next checked Send log in again.
			this._connected = false;
		}

		/// <summary>
		/// Sends PASV, reads the server's data endpoint from the 227 reply and connects a new IPv4
		/// data socket to it. Every transfer and listing calls it before its transfer command.
		/// </summary>
		protected void ConnectTransfer()
		{
			if (_socketTransfer != null)
			{
				DisconnectTransfer();
			}
			// Goes through Invoke with checking on, so it can also trigger the connect and login.
			Invoke request = Invoke(FtpCommand.Null, "PASV");
			if (request.Response.Code != 227)
			{
				throw new ProtocolException(request.ToString());
			}

			// Matches the six numbers h1,h2,h3,h4,p1,p2 of the PASV reply. When nothing matches
			// the groups are empty and int.Parse throws FormatException.
			string text = @"(?<ip>\d{1,3}\,\d{1,3}\,\d{1,3}\,\d{1,3})\,(?<upper>\d{1,3})\,(?<lower>\d{1,3})";
			Regex r = new Regex(text);
			Match m = r.Match(request.Response.Text);

			string address = m.Groups["ip"].Value.Replace(",", ".");
			int upper = int.Parse(m.Groups["upper"].Value);
			int lower = int.Parse(m.Groups["lower"].Value);
			_socketTransfer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			_socketTransfer.SendTimeout = _timeout;
			_socketTransfer.ReceiveTimeout = _timeout;

			if (_address != address || _entry == null)
			{
				_address = address;
				if (!IPAddress.TryParse(address, out _entry))
				{
					_entry = Dns.GetHostEntry(address).AddressList[0];
				}
			}
			IPEndPoint serverEndPoint = new IPEndPoint(_entry, (upper << 8) + lower);
			_socketTransfer.Connect(serverEndPoint);
		}
		/// <summary>
		/// Copies the stream to the data socket in _blockSize chunks until Read returns 0 and
		/// returns the number of bytes sent; the socket is not closed here.
		/// </summary>
		protected int SendTransfer(Stream stream)
		{
			// byte配列宣言&レコードの設定()
			byte[] data = new byte[0];
			Array.Resize<byte>(ref data, _blockSize);
			int count = 0;

			// transfer
			while (true)
			{
				int blockSize = stream.Read(data, 0, data.Length);
				// Adding the final 0 from Read leaves the count unchanged, so the total equals the
				// bytes actually sent.
				count += blockSize;
				if (blockSize <= 0)
				{
					break;
				}
				else
				{
					_socketTransfer.Send(data, blockSize, SocketFlags.None);
				}
			}
			return count;
		}
		/// <summary>
		/// Copies the data socket into the stream when the size is unknown. Reading ends when the
		/// server closes the socket or, with TransferTimeout above 0, after that many milliseconds
		/// with nothing available.
		/// </summary>
		protected int ReceiveTransfer(Stream stream)
		{
			// byte配列宣言&レコードの設定()
			byte[] data = new byte[0];
			Array.Resize<byte>(ref data, _blockSize);

			int count = 0;
			System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();
			while (true)
			{
				// While nothing is waiting the loop only rechecks the clock without sleeping, and
				// it reads only once Available is above 0.
				if (_transferTimeout > 0 && _socketTransfer.Available == 0)
				{
					double milliseconds = ((double)stopwatch.ElapsedTicks / (double)System.Diagnostics.Stopwatch.Frequency * 1000);
					// For example with TransferTimeout 5000 a server that sends its last block and
					// keeps the socket open ends the download 5 seconds later; the caller sees
					// this the same as a normal end.
					if (milliseconds >= _transferTimeout)
					{
						break;
					}
				}
				else
				{
					// The idle clock restarts before every read, so the timeout counts silence
					// after the last read, not the total transfer time.
					stopwatch = System.Diagnostics.Stopwatch.StartNew();
					Array.Clear(data, 0, data.Length);
					// With TransferTimeout 0 this read blocks every time, so only a close (0
					// bytes) or ReceiveTimeout (SocketException) ends the loop.
					int blockSize = _socketTransfer.Receive(data, data.Length, SocketFlags.None);
					count += blockSize;
					if (blockSize <= 0)
					{
						break;
					}
					stream.Write(data, 0, blockSize);
				}
			}
			return count;
		}
		/// <summary>
		/// Copies the data socket into the stream until at least size bytes have arrived or the
		/// server closes. For example size 20000 with blocks of 8192 stops after the third read, at
		/// 20000 bytes or more.
		/// </summary>
		protected int ReceiveTransfer(Stream stream, long size)
		{
			// byte配列宣言&レコードの設定()
			byte[] data = new byte[0];
			Array.Resize<byte>(ref data, _blockSize);

			int count = 0;
			// The do-while reads at least once, so a size of 0 still waits for one block or a
			// close.
			do
			{
				Array.Clear(data, 0, data.Length);
				int blockSize = _socketTransfer.Receive(data, data.Length, SocketFlags.None);
				if (blockSize <= 0)
				{
					// An early close returns fewer bytes than size without raising an error.
					break;
				}
				count += blockSize;
				stream.Write(data, 0, blockSize);
			} while (count < size);
			return count;
		}
		protected void DisconnectTransfer()
		{
			// Safe to call twice; a second call finds the field null and does nothing.
			if (_socketTransfer != null)
			{
				_socketTransfer.Close();
				_socketTransfer = null;
			}
		}

		#endregion

		#region Event

		/// <summary>
		///   Ends an asynchronous operation on its thread-pool callback thread. An exception, which
		///   rethrown there would end the process, is handed back for the event arguments, with the
		///   given value in place of the result.</summary>
		private static T EndAsync<T>(Func<T> end, T failed, out Exception exception)
		{
			exception = null;
			try
			{
				return end();
			}
			catch (Exception ex)
			{
				// The caught exception is returned through the out parameter for the event
				// arguments instead of being rethrown.
				exception = ex;
				return failed;
			}
		}

		// -----------------------------------------------------------------------------
		/// <summary>
		///   ファイルを削除するメソッドを使用して作成される非同期運用を開始します。</summary>
		/// <param name="searchPattern">検索するパターン。</param>
		/// <param name="subDirectories">true、サブディレクトリを検索し、それ以外の場合は false 。</param>
		/// <param name="removeEmptyDirectories">true、からディレクトリを削除します。それ以外の場合は、false。</param>
		/// <param name="state">オブジェクトは、状態情報、または使用者定義のこの operatio を記述するコンテキスト情報を含みます。</param>
		/// <returns> 出力した非同期運用を識別する非同期操作、と | が返されます。 </returns>
		/// -----------------------------------------------------------------------------
		public IAsyncResult BeginDelete(string searchPattern, bool subDirectories, bool removeEmptyDirectories, object state)
		{
			// Binds the three-argument Delete, so the root is empty. Every Begin method shares
			// this client's one control socket and _pending buffer, so a second operation must not
			// start before the first one's End event.
			DeleteDelegate d = new DeleteDelegate(this.Delete);
			// The caller's state is passed as the async state; the callback takes the delegate
			// from the AsyncResult and calls EndInvoke.
			return d.BeginInvoke(searchPattern, subDirectories, removeEmptyDirectories, new AsyncCallback(AsyncCallbackDelete), state);
		}
		private void AsyncCallbackDelete(IAsyncResult ar)
		{
			// Delegate BeginInvoke returns an AsyncResult, and its AsyncDelegate gives back the
			// delegate that started the call so EndInvoke can be called on it.
			DeleteDelegate d = (DeleteDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Exception exception;
			// A failed Delete yields an empty array, and the exception travels in the event
			// arguments.
			FtpFile[] value = EndAsync(() => d.EndInvoke(ar), new FtpFile[0], out exception);
			object state = ar.AsyncState;

			// The event is raised on the thread-pool thread that ran the operation; with no
			// handler the result is dropped.
			if (_endDelete != null)
				_endDelete.Invoke(this, new FileEventArgs(value, state, exception));
		}

		// -----------------------------------------------------------------------------
		/// <summary>
		///   クライアントのファイルをサーバーに送信するメソッドを使用して作成された非同期操作を開始します。</summary>
		/// <param name="remoteFileName">サーバー上のアップロードされたファイル名</param>
		/// <param name="localFileName">クライアント上のアップロードされたファイル名</param>
		/// <param name="state">オブジェクトは、状態情報、または使用者定義のこの operatio を記述するコンテキスト情報を含みます。</param>
		/// <returns> 出力した非同期運用を識別する非同期操作、と | が返されます。 </returns>
		/// -----------------------------------------------------------------------------
		public IAsyncResult BeginGet(string remoteFileName, string localFileName, object state)
		{
			// Binds Get(string, string), so the local file is created or overwritten on the worker
			// thread.
			GetFileDelegate d = new GetFileDelegate(this.Get);
			return d.BeginInvoke(remoteFileName, localFileName, new AsyncCallback(this.AsyncCallbackGetFile), state);
		}
		private void AsyncCallbackGetFile(IAsyncResult ar)
		{
			GetFileDelegate d = (GetFileDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Exception exception;
			// The single FtpFile is wrapped in an array so single and multiple downloads share
			// FileEventArgs and the EndGet event.
			FtpFile[] value = EndAsync(() => new FtpFile[] { d.EndInvoke(ar) }, new FtpFile[0], out exception);
			object state = ar.AsyncState;

			if (_endGet != null)
				_endGet.Invoke(this, new FileEventArgs(value, state, exception));
		}
		// -----------------------------------------------------------------------------
		/// <summary>
		///   サーバーからのリモートファイルのストリームをクライアントにダウンロードするメソッドを使用して作成される非同期運用を開始します。</summary>
		/// <param name="remoteFileName">サーバー上のアップロードされたファイル名</param>
		/// <param name="localStream">クライアント上のアップロードされたファイル、ストリーム</param>
		/// <param name="state">オブジェクトは、状態情報、または使用者定義のこの operatio を記述するコンテキスト情報を含みます。</param>
		/// <returns> 出力した非同期運用を識別する非同期操作、と | が返されます。 </returns>
		/// -----------------------------------------------------------------------------
		public IAsyncResult BeginGet(string remoteFileName, Stream localStream, object state)
		{
			// Stream downloads raise the same EndGet event as file downloads, so handlers tell
			// them apart only through state or the returned FtpFile.
			GetStreamDelegate d = new GetStreamDelegate(this.Get);
			return d.BeginInvoke(remoteFileName, localStream, new AsyncCallback(this.AsyncCallbackGetStream), state);
		}
		private void AsyncCallbackGetStream(IAsyncResult ar)
		{
			GetStreamDelegate d = (GetStreamDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Exception exception;
			FtpFile[] value = EndAsync(() => new FtpFile[] { d.EndInvoke(ar) }, new FtpFile[0], out exception);
			object state = ar.AsyncState;

			if (_endGet != null)
				_endGet.Invoke(this, new FileEventArgs(value, state, exception));
		}
		// -----------------------------------------------------------------------------
		/// <summary>
		///   捜査パターンを使用して、複数のファイルをダウンロードするメソッドを使用して作成される非同期運用を開始します。</summary>
		/// <param name="remoteRoot">サーバー上のルートです。</param>
		/// <param name="searchPattern">ただ「*」のような単純なパターンを行ったり、使用します。条件の検索は、一部は「正規表現で」機能をサポートすることができます。</param>
		/// <param name="localRoot">ローカルルートです。</param>
		/// <param name="subDirectories">true、それ以外の場合は、falseをサブディレクトリで検索します。</param>
		/// <param name="state">オブジェクトは、状態情報、または使用者定義のこの operatio を記述するコンテキスト情報を含みます。</param>
		/// <returns> 出力した非同期運用を識別する非同期操作、と | が返されます。 </returns>
		/// -----------------------------------------------------------------------------
		public IAsyncResult BeginGet(string remoteRoot, string searchPattern, string localRoot, bool subDirectories, bool synchronize, object state)
		{
			// Binds the five-argument Get that writes files under localRoot.
			GetMultiDelagate d = new GetMultiDelagate(this.Get);
			return d.BeginInvoke(remoteRoot, searchPattern, localRoot, subDirectories, synchronize, new AsyncCallback(this.AsyncCallbackGetMulti), state);
		}
		private void AsyncCallbackGetMulti(IAsyncResult ar)
		{
			GetMultiDelagate d = (GetMultiDelagate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Exception exception;
			FtpFile[] value = EndAsync(() => d.EndInvoke(ar), new FtpFile[0], out exception);
			object state = ar.AsyncState;

			if (_endGet != null)
				_endGet.Invoke(this, new FileEventArgs(value, state, exception));
		}

		// -----------------------------------------------------------------------------
		/// <summary>
		///   コマンドを送信し、コマンドを戻す振る舞いをするメソッドを使用して作成される非同期操作を開始します。</summary>
		/// <param name="command">コマンドを指示します。</param>
		/// <param name="modifier">ファイルのパス名別名。（通常はコマンド）</param>
		/// <param name="state">オブジェクトは、状態情報、または使用者定義のこの operatio を記述するコンテキスト情報を含みます。</param>
		/// <returns> 出力した非同期運用を識別する非同期操作、と | が返されます。 </returns>
		/// -----------------------------------------------------------------------------
		public IAsyncResult BeginInvoke(FtpCommand command, string modifier, object state)
		{
			// Binds the two-argument Invoke, so replies of 500 and up throw on the worker and
			// arrive as the exception in InvokeEventArgs.
			InvokeDelegate d = new InvokeDelegate(this.Invoke);
			return d.BeginInvoke(command, modifier, new AsyncCallback(AsyncCallbackInvoke), state);
		}
		private void AsyncCallbackInvoke(IAsyncResult ar)
		{
			InvokeDelegate d = (InvokeDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Exception exception;
			// On failure the event receives the Request and Response of a freshly constructed
			// Invoke.
			Invoke value = EndAsync(() => d.EndInvoke(ar), new Invoke(), out exception);
			object state = ar.AsyncState;

			if (_endInvoke != null)
				_endInvoke.Invoke(this, new InvokeEventArgs(value.Request, value.Response, state, exception));
		}

		// -----------------------------------------------------------------------------
		/// <summary>
		///   リストを取得するメソッドを使用して作成される非同期操作を開始します。</summary>
		/// <param name="searchPattern">ただ「*」のような単純なパターンを行ったり、使用します。条件の検索は、一部は「正規表現で」機能をサポートすることができます。</param>
		/// <param name="full">ファイル情報必要/不要かどうか。</param>
		/// <param name="state">オブジェクトは、状態情報、または使用者定義のこの operatio を記述するコンテキスト情報を含みます。</param>
		/// <returns> 出力した非同期運用を識別する非同期操作、と | が返されます。 </returns>
		/// -----------------------------------------------------------------------------
		public IAsyncResult BeginList(string searchPattern, bool full, object state)
		{
			// Binds List(string, bool), so the listing is relative to the server's working
			// directory.
			ListDelegate d = new ListDelegate(List);
			return d.BeginInvoke(searchPattern, full, new AsyncCallback(AsyncCallbackList), state);
		}
		private void AsyncCallbackList(IAsyncResult ar)
		{
			ListDelegate d = (ListDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Exception exception;
			// On failure the ListEventArgs carries a null Listing with the exception.
			Listing value = EndAsync(() => d.EndInvoke(ar), (Listing)null, out exception);
			object state = ar.AsyncState;

			if (_endList != null)
				_endList.Invoke(this, new ListEventArgs(value, state, exception));
		}

		// -----------------------------------------------------------------------------
		/// <summary>
		///   捜査パターンを使用して、複数のファイルをアップロードする、メソッドを使用して作成される非同期運用を開始します。</summary>
		/// <param name="localRoot">ローカルルートです。</param>
		/// <param name="searchPattern">ただ「*」のような単純なパターンを行ったり、使用します。条件の検索は、一部は「正規表現で」機能をサポートすることができます。</param>
		/// <param name="remoteRoot">サーバー上のルートです。</param>
		/// <param name="subDirectories">true、それ以外の場合は、falseをサブディレクトリで検索します。</param>
		/// <param name="state">オブジェクトは、状態情報、または使用者定義のこの operatio を記述するコンテキスト情報を含みます。</param>
		/// <returns> 出力した非同期運用を識別する非同期操作、と | が返されます。 </returns>
		/// -----------------------------------------------------------------------------
		public IAsyncResult BeginPut(string localRoot, string searchPattern, string remoteRoot, bool subDirectories, bool synchronize, object state)
		{
			// Binds the five-argument Put that uploads the files directly under localRoot.
			PutMultiDelegate d = new PutMultiDelegate(this.Put);
			return d.BeginInvoke(localRoot, searchPattern, remoteRoot, subDirectories, synchronize, new AsyncCallback(AsyncCallbackPutMulli), state);
		}
		private void AsyncCallbackPutMulli(IAsyncResult ar)
		{
			PutMultiDelegate d = (PutMultiDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Exception exception;
			FtpFile[] value = EndAsync(() => d.EndInvoke(ar), new FtpFile[0], out exception);
			object state = ar.AsyncState;

			if (_endPut != null)
				_endPut.Invoke(this, new FileEventArgs(value, state, exception));
		}

		// -----------------------------------------------------------------------------
		/// <summary>
		///   クライアントのファイルをサーバーに送信するメソッドを使用して作成された非同期操作を開始します。</summary>
		/// <param name="localFileName">クライアント上のアップロードされたファイル名</param>
		/// <param name="remoteFileName">サーバー上のアップロードされたファイル名</param>
		/// <param name="state">オブジェクトは、状態情報、または使用者定義のこの operatio を記述するコンテキスト情報を含みます。</param>
		/// <returns> 出力した非同期運用を識別する非同期操作、と | が返されます。 </returns>
		/// -----------------------------------------------------------------------------
		public IAsyncResult BeginPut(string localFileName, string remoteFileName, object state)
		{
			// Binds Put(string, string); the local file is opened on the worker thread.
			PutFileDelegate d = new PutFileDelegate(this.Put);
			return d.BeginInvoke(localFileName, remoteFileName, new AsyncCallback(this.AsyncCallbackPutFile), state);
		}
		private void AsyncCallbackPutFile(IAsyncResult ar)
		{
			PutFileDelegate d = (PutFileDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Exception exception;
			FtpFile[] value = EndAsync(() => new FtpFile[] { d.EndInvoke(ar) }, new FtpFile[0], out exception);
			object state = ar.AsyncState;

			if (_endPut != null)
				_endPut.Invoke(this, new FileEventArgs(value, state, exception));
		}
		// -----------------------------------------------------------------------------
		/// <summary>
		///   ストリームファイルをサーバーに送信するメソッドを使用して作成された非同期操作を開始します。</summary>
		/// <param name="localStream">クライアント上のアップロードされたファイル、ストリーム</param>
		/// <param name="remoteFileName">サーバー上のアップロードされたファイル名</param>
		/// <param name="state">オブジェクトは、状態情報、または使用者定義のこの operatio を記述するコンテキスト情報を含みます。</param>
		/// <returns> 出力した非同期運用を識別する非同期操作、と | が返されます。 </returns>
		/// -----------------------------------------------------------------------------
		public IAsyncResult BeginPut(Stream localStream, string remoteFileName, object state)
		{
			// Binds Put(Stream, string); the stream must stay open until EndPut is raised.
			PutStreamDelegate d = new PutStreamDelegate(this.Put);
			return d.BeginInvoke(localStream, remoteFileName, new AsyncCallback(this.AsyncCallbackPutStream), state);
		}
		private void AsyncCallbackPutStream(IAsyncResult ar)
		{
			PutStreamDelegate d = (PutStreamDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Exception exception;
			FtpFile[] value = EndAsync(() => new FtpFile[] { d.EndInvoke(ar) }, new FtpFile[0], out exception);
			object state = ar.AsyncState;

			if (_endPut != null)
				_endPut.Invoke(this, new FileEventArgs(value, state, exception));
		}


		/// -----------------------------------------------------------------------------
		/// <summary>
		///   非同期削除関数を終了させるイベントです。</summary>
		/// -----------------------------------------------------------------------------
		public event FileEventHandler EndDelete
		{
			add
			{
				// Handlers are kept in _endDelete, which AsyncCallbackDelete reads and invokes.
				this._endDelete += value;
			}
			remove
			{
				this._endDelete -= value;
			}
		}
		private FileEventHandler _endDelete;

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   非同期ダウンロード関数を終了させるイベントです。</summary>
		/// -----------------------------------------------------------------------------
		public event FileEventHandler EndGet
		{
			add
			{
				// Handlers in _endGet receive the results of all three BeginGet overloads.
				_endGet += value;
			}
			remove
			{
				_endGet -= value;
			}
		}
		private FileEventHandler _endGet;

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   非同期コマンド関数を終了させるイベントです。</summary>
		/// -----------------------------------------------------------------------------
		public event InvokeEventHandler EndInvoke
		{
			add
			{
				// Handlers in _endInvoke receive the result of BeginInvoke.
				this._endInvoke += value;
			}
			remove
			{
				this._endInvoke -= value;
			}
		}
		private InvokeEventHandler _endInvoke;

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   非同期一覧関数を終了させるイベントです。</summary>
		/// -----------------------------------------------------------------------------
		public event ListEventHandler EndList
		{
			add
			{
				// Handlers in _endList receive the result of BeginList.
				this._endList += value;
			}
			remove
			{
				this._endList -= value;
			}
		}
		private ListEventHandler _endList;

		/// -----------------------------------------------------------------------------
		/// <summary>
		///   非同期アップロード関数を終了させるイベントです。</summary>
		/// -----------------------------------------------------------------------------
		public event FileEventHandler EndPut
		{
			add
			{
				// Handlers in _endPut receive the results of all three BeginPut overloads.
				this._endPut += value;
			}
			remove
			{
				this._endPut -= value;
			}
		}
		private FileEventHandler _endPut;
		#endregion

		#region Delegate

		// -----------------------------------------------------------------------------
		private delegate FtpFile[] DeleteDelegate(string searchPattern, bool subDirectories, bool removeEmptyDirectories);
		// -----------------------------------------------------------------------------
		private delegate FtpFile GetFileDelegate(string remoteFileName, string localFileName);
		// -----------------------------------------------------------------------------
		private delegate FtpFile[] GetMultiDelagate(string remoteRoot, string searchPattern, string localRoot, bool subDirectories, bool synchronize);
		// -----------------------------------------------------------------------------
		private delegate FtpFile GetStreamDelegate(string remoteFileName, Stream localStream);
		// -----------------------------------------------------------------------------
		private delegate Invoke InvokeDelegate(FtpCommand command, string modifier);
		// -----------------------------------------------------------------------------
		private delegate Listing ListDelegate(string searchPattern, bool full);
		// -----------------------------------------------------------------------------
		private delegate FtpFile PutFileDelegate(string localFileName, string remoteFileName);
		// -----------------------------------------------------------------------------
		private delegate FtpFile[] PutMultiDelegate(string localRoot, string searchPattern, string remoteRoot, bool subDirectories, bool synchronize);
		// -----------------------------------------------------------------------------
		private delegate FtpFile PutStreamDelegate(Stream localStream, string remoteFileName);
		#endregion
	}
}
