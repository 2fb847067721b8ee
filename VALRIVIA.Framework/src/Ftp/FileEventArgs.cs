using System;
using System.IO;

namespace VALRIVIA.Framework.Net.Ftp
{
    /// <summary>
    /// 包含FTP的文件的事件参数
    /// </summary>
    public class FileEventArgs : EventArgs
    {
        #region Fields
        /// <summary>
        /// 文件
        /// </summary>
        private FtpFile[] _files = new FtpFile[0];

        /// <summary>
        /// 流
        /// </summary>        
        private Stream _stream = null;
        /// <summary>
        /// 用户状态
        /// </summary>
        private object _state;
        /// <summary>
        /// 错误
        /// </summary>
        private Exception _exception;
        #endregion

        #region Property
        /// <summary>
        /// 文件
        /// </summary>
        public FtpFile File
        {
            get
            {
                // Returns the first entry only. When several files are reported the rest are
                // reachable only through Files, and null or empty gives null.
                if (_files == null || _files.Length == 0)
                {
                    return null;
                }

                return _files[0];
            }
        }
        /// <summary>
        /// 文件
        /// </summary>
        public FtpFile[] Files
        {
            get { return _files; }
        }
        /// <summary>
        /// 流
        /// </summary>
        public Stream Stream
        {
            // The stream is handed out as given and is not disposed here. Whoever raised the event
            // decides its lifetime and position.
            get { return _stream; }
        }
        /// <summary>
        /// 用户状态
        /// </summary>
        public object State
        {
            get { return _state; }
        }
        /// <summary>
        /// 错误
        /// </summary>
        public Exception Exception
        {
            get { return _exception; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// 初始化 VALRIVIA.Framework.Net.Ftp.FileEventArgs 类的新实例。
        /// </summary>
        /// <param name="files">文件。</param>
        /// <param name="state">对象状态。</param>
        internal FileEventArgs(FtpFile[] files, object state)
            : this(files, state, null)
        { }
        /// <summary>
        /// 初始化 VALRIVIA.Framework.Net.Ftp.FileEventArgs 类的新实例。
        /// </summary>
        /// <param name="files">文件。</param>
        /// <param name="state">对象状态。</param>
        /// <param name="exception">异常信息。</param>
        internal FileEventArgs(FtpFile[] files, object state, Exception exception)
            : this(files, null, state, exception)
        { }
        /// <summary>
        /// 初始化 VALRIVIA.Framework.Net.Ftp.FileEventArgs 类的新实例。
        /// </summary>
        /// <param name="stream">流。</param>
        /// <param name="state">对象状态。</param>
        internal FileEventArgs(Stream stream, object state)
            : this(stream, state, null)
        { }
        /// <summary>
        /// 初始化 VALRIVIA.Framework.Net.Ftp.FileEventArgs 类的新实例。
        /// </summary>
        /// <param name="stream">流。</param>
        /// <param name="state">对象状态。</param>
        /// <param name="exception">异常信息。</param>
        internal FileEventArgs(Stream stream, object state, Exception exception)
            : this(new FtpFile[0], stream, state, exception)
        { }
        /// <summary>
        /// 初始化 VALRIVIA.Framework.Net.Ftp.FileEventArgs 类的新实例。
        /// </summary>
        /// <param name="files">文件。</param>
        /// <param name="stream">流</param>
        /// <param name="state">对象状态。</param>
        /// <param name="exception">异常信息。</param>
        internal FileEventArgs(FtpFile[] files, Stream stream, object state, Exception exception)
        {
            // This assignment replaces the empty-array initializer in every constructor path. A
            // null files argument is kept as-is, so Files may return null even though File guards
            // against it.
            _files = files;
            // The stream-based constructors always pass an empty files array, and the files-based
            // ones always pass a null stream. So a handler can tell which kind of event it got by
            // checking Stream for null.
            _stream = stream;
            _state = state;
            // A null exception is the only sign of success. State is returned unchanged so callers
            // can match the event to their request.
            _exception = exception;
        }
        #endregion
    }
}
