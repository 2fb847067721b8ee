using System;
using System.IO;
using System.Text;

namespace VALRIVIA.Framework.Net
{
    /// <summary>
    /// 增强的流
    /// </summary>
    public abstract class EnhancedStream : Stream, IDisposable
    {
        private Encoding _encoding;

        #region Construction
        /// <summary>
        /// 构造增强的流
        /// </summary>
        protected EnhancedStream() : this(Encoding.Default)
        { }
        /// <summary>
        /// 构造增强的流
        /// </summary>
        protected EnhancedStream(Encoding encoding)
        {
            // The parameterless constructor passes Encoding.Default, the system's current ANSI
            // code page, so the text from ToString depends on the machine.
            _encoding = encoding;
        }
        #endregion

        #region  Properties
        /// <summary>
        /// 获取一个值，该值指示当前流是否支持读取。
        /// </summary>
        /// <value></value>
        /// <returns>是否可以读取。</returns>
        public override bool CanRead
        {
            get { return true; }
        }
        /// <summary>
        /// 获取一个值，该值指示当前流是否支持查找。
        /// </summary>
        /// <value></value>
        /// <returns>是否可以查找。</returns>
        public override bool CanSeek
        {
            // Because the stream cannot seek, Length, Position, Seek and SetLength all throw
            // NotSupportedException unless overridden.
            get { return false; }
        }
        /// <summary>
        /// 获取一个值，该值指示当前流是否支持写入。
        /// </summary>
        /// <value></value>
        /// <returns>是否可以写入。</returns>
        public override bool CanWrite
        {
            get { return true; }
        }
        /// <summary>
        /// 获取或设置一个值。
        /// </summary>
        /// <value>The charset.</value>
        public string Charset
        {
            get { return _encoding.WebName; }
            // GetEncoding throws ArgumentException for an unknown charset name and
            // ArgumentNullException for null. On failure the old encoding is kept.
            set { _encoding = Encoding.GetEncoding(value); }
        }

        /// <summary>
        /// 获取或设置编码。
        /// </summary>
        /// <value>编码。</value>
        public Encoding Encoding
        {
            get { return _encoding; }
            // No check is made here. A null encoding makes Charset and ToString throw
            // NullReferenceException.
            set { _encoding = value; }
        }
        /// <summary>
        /// 获取流的长度(以字节为单位)。
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        /// <returns>The length.</returns>
        public override long Length
        {
            get { throw new NotSupportedException(); }
        }
        /// <summary>
        /// 获取或设置在此流中的当前位置。
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        /// <returns>The position.</returns>
        public override long Position
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        #endregion

        /// <summary>
        /// 从流中读取数据。
        /// </summary>
        /// <param name="buffer">缓冲区。</param>
        /// <param name="offset">缓冲区中的偏移位置。</param>
        /// <param name="count">要读取的最大字节数。</param>
        /// <returns>读取的数据量。</returns>
        public abstract override int Read(byte[] buffer, int offset, int count);
        /// <summary>
        /// 向流中写入数据。
        /// </summary>
        /// <param name="buffer">缓冲区。</param>
        /// <param name="offset">缓冲区中的偏移位置。</param>
        /// <param name="count">要写入的字节数。</param>
        public abstract override void Write(byte[] buffer, int offset, int count);

        /// <summary>
        /// 刷新缓冲。
        /// </summary>
        public override void Flush()
        { }
        /// <summary>
        /// 从缓冲区读取数据。
        /// </summary>
        /// <param name="buffer">缓冲区。</param>
        /// <returns>读取的数据量。</returns>
        public int Read(byte[] buffer)
        {
            // A null buffer throws NullReferenceException. An empty buffer asks for zero bytes.
            return Read(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// 保存为状指定的文件。
        /// </summary>
        /// <param name="fileName">文件名称。</param>
        public virtual void Save(string fileName)
        {
            Save(fileName, false);
        }
        /// <summary>
        /// 保存为状指定的文件。
        /// </summary>
        /// <param name="fileName">文件名称。</param>
        /// <param name="overwrite">指示是否覆盖。</param>
        public virtual void Save(string fileName, bool overwrite)
        {
            // CreateNew makes Save throw IOException when the file already exists, unless
            // overwrite is set.
            FileMode mode = FileMode.CreateNew;
            if (overwrite)
            {
                mode = FileMode.Create;
            }

            // The stream is written from its current read point, then flushed and closed before
            // leaving the using block.
            using (FileStream fs = new FileStream(fileName, mode))
            {
                WriteTo(fs);
                fs.Flush();
                fs.Close();
            }
        }
        /// <summary>
        /// 设定当前的游标
        /// </summary>
        /// <param name="offset">偏移位置。</param>
        /// <param name="origin">游标开始位置。</param>
        /// <returns>The position.</returns>
        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 设置长度。
        /// </summary>
        /// <param name="value">值。</param>
        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 转换为字节数组。
        /// </summary>
        /// <returns>字节数组。</returns>
        public virtual byte[] ToArray()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Passing false means the copy starts from the current read point, so ToArray
                // consumes the stream rather than restarting it. The MemoryStream is new each call
                // and is disposed after its bytes are taken.
                WriteTo(ms, false);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// 将当前值的字符串表示形式。
        /// </summary>
        /// <returns>字符串。</returns>
        public override string ToString()
        {
            // The bytes are decoded with whatever encoding is set at call time. This reads the
            // stream through ToArray, so a second call may return only what is left or an empty
            // string.
            return _encoding.GetString(ToArray());
        }
        /// <summary>
        /// 写数据。
        /// </summary>
        /// <param name="buffer">缓冲区。</param>
        public void Write(byte[] buffer)
        {
            // Writes the whole buffer. A null buffer throws NullReferenceException.
            Write(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// 写状到指定流。
        /// </summary>
        /// <param name="destination">流。</param>
        public void WriteTo(Stream destination)
        {
            WriteTo(destination, true);
        }
        /// <summary>
        /// 写状到指定流。
        /// </summary>
        /// <param name="destination">流。</param>
        /// <param name="resetPosition">是否重置。</param>
        public void WriteTo(Stream destination, bool resetPosition)
        {
            long pos = CanSeek ? Position : 0;
            if (resetPosition)
            {
                // Repositioning happens only when both streams can seek. The base CanSeek is
                // always false, so this block is skipped unless a subclass overrides CanSeek and
                // Position.
                if (CanSeek && destination.CanSeek)
                {
                    Position = 0;
                    destination.Position = 0;
                }
            }

            // Copies in 64 KB chunks until Read returns 0. The last pass writes a zero-length
            // block, which does nothing to the destination.
            byte[] buffer = new byte[65536];
            int len = 0;
            do
            {
                len = Read(buffer);
                destination.Write(buffer, 0, len);
            }
            while (CanRead && len > 0);

            if (resetPosition)
            {
                if (CanSeek && destination.CanSeek)
                {
                    Position = pos;
                    // The destination is rewound to 0, not to where it was before, so a caller can
                    // read the copied data from its start. This stream goes back to the position
                    // it had before the copy.
                    destination.Position = 0;
                }
            }
        }
    }
}
