using System;
using System.IO;

namespace VALRIVIA.Framework.Net.Ftp
{
	/// <summary>
	/// Represents a file transfer.
	/// </summary>
	public class FtpFile
	{
		/// <summary>
		/// The local target is either a file name or a stream, never both. File-name constructors
		/// leave the stream null, and stream constructors leave the name empty.
		/// </summary>
		string _localFileName = string.Empty;
		Stream _localStream;
		string _remoteFileName = string.Empty;
		long _length;
		long _count;
		long _position;
		FtpFileStatus _status;
		Exception _exception;

		/// <summary>
		/// Creates a new instance of the FtpFile class
		/// </summary>
		/// <param name="remoteFileName">The name of the remote file</param>
		/// <param name="status">The current status of the ftp file</param>
		internal FtpFile(string remoteFileName, FtpFileStatus status) :
			this(string.Empty, remoteFileName, 0, 0, 0, status, null)
		{
		}

		/// <summary>
		/// Creates a new instance of the FtpFile class
		/// </summary>
		/// <param name="remoteFileName">The name of the remote file</param>
		/// <param name="count">The number of bytes transfered in the last receive</param>
		/// <param name="status">The current status of the ftp file</param>
		internal FtpFile(string remoteFileName, long count, FtpFileStatus status) :
			this(string.Empty, remoteFileName, 0, count, 0, status, null)
		{
		}

		/// <summary>
		/// Creates a new instance of the FtpFile class
		/// </summary>
		/// <param name="localFileName">The path to the local file</param>
		/// <param name="remoteFileName">The name of the remote file</param>
		internal FtpFile(string localFileName, string remoteFileName) :
			this(localFileName, remoteFileName, 0, 0, 0, FtpFileStatus.TransferInProgress, null)
		{
		}


		/// <summary>
		/// Creates a new instance of the FtpFile class
		/// </summary>
		/// <param name="localFileName">The path to the local file</param>
		/// <param name="remoteFileName">The name of the remote file</param>
		/// <param name="length">The total length of the file</param>
		/// <param name="count">The number of bytes transfered in the last receive</param>
		/// <param name="status">The current status of the ftp file</param>
		internal FtpFile(string localFileName, string remoteFileName, long length, long count, FtpFileStatus status) :
			this(localFileName, remoteFileName, length, count, 0, status, null)
		{
		}

		/// <summary>
		/// Creates a new instance of the FtpFile class
		/// </summary>
		/// <param name="localFileName">The path to the local file</param>
		/// <param name="remoteFileName">The name of the remote file</param>
		/// <param name="length">The total length of the file</param>
		/// <param name="position">The number of bytes transfered</param>
		/// <param name="count">The number of bytes transfered in the last receive</param>
		/// <param name="status">The status of the transfer</param>
		/// <param name="exception">The exception that raised this transfer to fail</param>
		internal FtpFile(string localFileName, string remoteFileName, long length, long count, long position, FtpFileStatus status, Exception exception)
		{
			_localFileName = localFileName;
			_remoteFileName = remoteFileName;
			_length = length;
			_count = count;
			_position = position;
			_status = status;
			_exception = exception;
		}

		/// <summary>
		/// Creates a new instance of the FtpFile class
		/// </summary>
		/// <param name="localStream">The local stream to send from or receive to.</param>
		/// <param name="remoteFileName">The name of the remote file</param>
		public FtpFile(Stream localStream, string remoteFileName) :
			this(localStream, remoteFileName, 0, 0, 0, FtpFileStatus.TransferInProgress, null)
		{
		}

		/// <summary>
		/// Creates a new instance of the FtpFile class
		/// </summary>
		/// <param name="localStream">The local stream to send from or receive to.</param>
		/// <param name="remoteFileName">The name of the remote file</param>
		/// <param name="count">The number of bytes transfered in the last receive</param>
		/// <param name="status">The current status of the ftp file</param>
		internal FtpFile(Stream localStream, string remoteFileName, long count, FtpFileStatus status) :
			this(localStream, remoteFileName, 0, count, 0, status, null)
		{
		}

		/// <summary>
		/// Creates a new instance of the FtpFile class
		/// </summary>
		/// <param name="localStream">The local stream to send from or receive to.</param>
		/// <param name="remoteFileName">The name of the remote file</param>
		/// <param name="length">The total length of the file</param>
		/// <param name="count">The number of bytes transfered in the last receive</param>
		/// <param name="status">The current status of the ftp file</param>
		internal FtpFile(Stream localStream, string remoteFileName, long length, long count, FtpFileStatus status) :
			this(localStream, remoteFileName, length, count, 0, status, null)
		{
		}

		/// <summary>
		/// Creates a new instance of the FtpFile class
		/// </summary>
		/// <param name="localStream">The local stream to send from or receive to.</param>
		/// <param name="remoteFileName">The name of the remote file</param>
		/// <param name="length">The total length of the file</param>
		/// <param name="position">The number of bytes transfered</param>
		/// <param name="count">The number of bytes transfered in the last receive</param>
		/// <param name="status">The status of the transfer</param>
		/// <param name="exception">The exception that raised this transfer to fail</param>
		internal FtpFile(Stream localStream, string remoteFileName, long length, long count, long position, FtpFileStatus status, Exception exception)
		{
			_localStream = localStream;
			_remoteFileName = remoteFileName;
			_length = length;
			_count = count;
			_position = position;
			_status = status;
			_exception = exception;
		}

		/// <summary>
		/// Gets the path to the local file
		/// </summary>
		public string LocalFileName
		{
			// Empty when the transfer was built from a stream.
			get { return _localFileName; }
		}

		/// <summary>
		/// Gets the local stream to send from or receive to.
		/// </summary>
		public Stream LocalStream
		{
			// Null when the transfer was built from a local file name.
			get { return _localStream; }
		}

		/// <summary>
		/// Gets the name of the remote file
		/// </summary>
		public string RemoteFileName
		{
			get { return _remoteFileName; }
		}

		/// <summary>
		/// Gets the total length of the file in bytes
		/// </summary>
		public long Length
		{
			// Zero when the constructor was not given a length.
			get { return _length; }
		}

		/// <summary>
		/// Gets the number of bytes transferred in the last receive
		/// </summary>
		public long Count
		{
			// Bytes in the most recent receive only. Position holds the running total.
			get { return _count; }
		}

		/// <summary>
		/// Gets the number of bytes transferred
		/// </summary>
		public long Position
		{
			get { return _position; }
		}

		/// <summary>
		/// Gets the status of the ftp file transfer
		/// </summary>
		public FtpFileStatus Status
		{
			get { return _status; }
		}

		/// <summary>
		/// Gets the exception of a failed transfer
		/// </summary>
		public Exception Exception
		{
			// Null unless a failing transfer passed an exception in.
			get { return _exception; }
		}
	}
}
