/*
 * Wraps a core stream: CanRead, CanWrite, Length, Position, Write and Flush go straight to it,
 * while Read passes bytes through a private MemoryStream staging area. Each Read pulls one chunk
 * from the core stream into that area, then drains it into the caller's buffer and leaves it
 * empty, so nothing carries over from one call to the next. Position can be read, but setting it
 * throws InvalidOperationException.
 */
using System;
using System.IO;
using System.Text;

namespace VALRIVIA.Framework.Net
{
    public class PipeStream : EnhancedStream
    {
        /// <summary>
        /// Core stream; the parameterless constructor leaves it null.
        /// </summary>
        private System.IO.Stream _stream;
        private System.IO.MemoryStream _memory;

        #region constructors

        public PipeStream() : this(null)
        { }

        public PipeStream(Stream coreStream) : this(coreStream, Encoding.Default) 
		{ }

        public PipeStream(Stream coreStream, Encoding encoding) : base(encoding)
        {
            this._stream = coreStream;
            this._memory = new System.IO.MemoryStream();
        }

        #endregion

        #region properties

        public override bool CanRead
        {
            get { return this._stream.CanRead; }
        }

        public override bool CanWrite
        {
            get { return this._stream.CanWrite; }
        }

        public Stream CoreStream
        {
            get { return this._stream; }
        }

        public override long Length
		{
            get { return this._stream.Length; }
		} 

		public override long Position 
		{
            get { return this._stream.Position; }
			set { throw new InvalidOperationException(); }
		}

        #endregion

        #region Methods

        #region Stream methods/properties delegates

        public override void Flush()
        {
            this._stream.Flush();
            this._memory.SetLength(0);
        }

        /// <summary>
        /// Runs at most two passes: the first reads up to count bytes from the core stream into
        /// _memory, and the second moves them into bytes and empties _memory. With count 1024 and a
        /// core read of 300 bytes, 300 bytes are copied to buffer at offset and 300 is returned. A
        /// core read of 0 ends the loop and returns 0.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int l = 0;
            int max = count;
            if (max < 1)
                max = 1;

            int length = System.Convert.ToInt32(this._memory.Length);

            byte[] chars = new byte[max];
            byte[] bytes = null;

            do
            {
                if (length > 0)
                {
                    bytes = this._memory.ToArray();
                    int bytesLength = bytes.Length;

                    if (bytes != null)
                    {
                        if (bytesLength > 0)
                        {
                            System.IO.MemoryStream memory = new System.IO.MemoryStream();
                            // The copy starts at bytesLength, which equals the stream's length, so
                            // zero bytes are written and _memory ends up empty.
                            memory.Write(this._memory.ToArray(), bytesLength, System.Convert.ToInt32(this._memory.Length) - bytesLength);
                            this._memory = memory;
                        }

                        l = bytes.Length;
                    }
                    else if (!this._stream.CanRead)
                    {
                        return 0;
                    }
                }

                if (l == 0)
                {
                    length = this._stream.Read(chars, 0, max);
                    this._memory.Write(chars, 0, length);
                }
            }
            while (this._stream != null && this._stream.CanRead && length > 0 && l == 0);

            for (int index = 0; index <= l - 1; index++)
            {
                buffer[offset + index] = bytes[index];
            }
            return l;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            this._stream.Write(buffer, offset, count);
        }

        #endregion

        #endregion
    }
}
