/*
 * Adds delimiter-aware reading and writing on top of PipeStream and works on the core stream
 * directly. Reads drain a read-ahead MemoryStream first; delimiter searches refill it and push
 * bytes back into it, so bytes past a match or a chunk boundary reach the next call. Delimited
 * writes hold back a short tail that might begin a delimiter, and any later plain Write, Flush or
 * Close sends that tail first. Every chunk read from or written to the core stream is reported
 * through OnSegmented.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace VALRIVIA.Framework.Net
{
	public class SegmentedStream : PipeStream
	{
        #region Members

		/// <summary>
		/// Read-ahead holds bytes that must be returned before the core stream is read again; Seek,
		/// a Position set and Close discard it.
		/// </summary>
		private MemoryStream _memory;
        /// <summary>
        /// The held write tail is kept by the delimited Write because it may start a delimiter that
        /// the next call completes. It starts as an empty array and is only ever replaced with
        /// another array.
        /// </summary>
        private byte[] _buffer;
		private SegmentEventHandler _d;

		#endregion

		#region Properties

		/// <summary>
		/// Counts the unread read-ahead plus, for a TcpStream core, the bytes that stream reports.
		/// For example, 5 buffered bytes and 20 pending give 25.
		/// </summary>
		public int Available
		{
            get 
			{ 
				if(this.CoreStream is TcpStream)
					return Convert.ToInt32(this._memory.Length - this._memory.Position) + ((TcpStream) this.CoreStream).Available;
				else
					return Convert.ToInt32(this._memory.Length - this._memory.Position); 
			}
		}

		/// <summary>
		/// Stays true after the core stream stops reading, as long as read-ahead bytes remain.
		/// </summary>
		public override bool CanRead { get { return this.CoreStream.CanRead || (this._memory.Length - this._memory.Position) > 0; } }
		public override bool CanSeek { get { return this.CoreStream.CanSeek; } }
		public override bool CanWrite	{ get { return this.CoreStream.CanWrite; } }
		
        public override long Position 
		{
            // Counts the held tail as if it were already written, so a core at 100 with 2 held
            // bytes reports 102.
            get { return this.CoreStream.Position + this._buffer.Length; }
			// Setting the position drops read-ahead but leaves the held write tail in place.
			set 
			{
				this._memory = new MemoryStream();
				this.CoreStream.Position = value;
			}
		}

		#endregion

		#region Constructors

		public SegmentedStream(Stream stream) : this(stream, Encoding.Default) 
		{ }
		
		public SegmentedStream(Stream stream, Encoding encoding) : base(stream, encoding) 
		{ 
			this._memory = new MemoryStream(); 
			this._buffer = new byte[0];
		}

        #endregion

        #region Methods

        public override void Close() 
		{ 
			// The held write tail is sent first, as Flush does.
			this.Flush();
			this.CoreStream.Close();
			this._memory = new MemoryStream();
		}

		public override void Flush()
		{
			// Read-ahead is kept, while the held write tail is sent before the core stream is
			// flushed.
			for(; this._buffer.Length > 0; ) 
			{
				this.OnSegmented(this._buffer, 0, this._buffer.Length, true, this.Encoding, SocketFlags.None);
				this.CoreStream.Write(this._buffer, 0, this._buffer.Length);
				this._buffer = new byte[0];
			}
			this.CoreStream.Flush(); 
		}

		public string Read() 
		{ 
            return this.Read(0x400); 
		}

		/// <summary>
		/// Returns the decoded text up to and including the first delimiter, which is encoded with
		/// this stream's Encoding, or an empty string when the data ends first. Bytes after the
		/// delimiter stay in read-ahead.
		/// </summary>
		public string Read(string delimiter) 
		{ 
			byte[] buffer = new byte[0x400];
            bool found = false;
            string text = "";
            MemoryStream bytes = new MemoryStream();
            int n = 0;

            do
            {
                // Each pass reads up to 1024 bytes. A full pass with no match pushes back its last
                // bytes, so a delimiter split between passes is still found.
                n = this.Read(buffer, this.Encoding.GetBytes(delimiter), ref found);
                
                // Bytes are gathered and decoded once, so a multi-byte character that straddles two
                // chunks stays whole.
                bytes.Write(buffer, 0, n);

            } while (!found && n != 0);

            text = this.Encoding.GetString(bytes.ToArray());

            if (found == true)
                return text;
            else
                return string.Empty;
		}

		public string Read(int maxLength) 
		{
			byte[] buffer = new byte[maxLength];

			int length = this.Read(buffer);
			return this.Encoding.GetString(buffer, 0, length);
		}

		public int Read(byte[] buffer, bool fill)
		{
			return this.Read(buffer, 0, buffer.Length, fill);
		}

		/// <summary>
		/// Returns the read-ahead bytes if there are any, and otherwise does one core read that is
		/// reported as received. A call never mixes the two, so 3 buffered bytes with count 10
		/// return 3 without touching the core stream.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count) 
		{ 
			int length = this._memory.Read(buffer, offset, count);

			if(length == 0) 
			{
				length = this.CoreStream.Read(buffer, offset, count);

				if(length > 0)
					this.OnSegmented(buffer, offset, length, false, this.Encoding, SocketFlags.None);
			}

			return length; 
		}

		/// <summary>
		/// Loops until exactly count bytes have arrived, because a single Read may return fewer.
		/// </summary>
		public int Read(byte[] buffer, int offset, int count, bool fill) 
		{
			int n = 0;
			while(n < count) 
			{
				int length = this.Read(buffer, offset + n, count - n);
				if(length == 0)
				{
					// At end of data, the partial bytes go back into read-ahead before
					// EndOfStreamException is thrown, so a later read sees them again. The
					// MemoryStream wraps the caller's array and does not copy it.
					this._memory = new MemoryStream(buffer, offset, n);
					throw new EndOfStreamException();
				}
				n += length;
			}
			return n;
		}
        
		
		public string Read(string delimiter, int maxLength, ref bool found) 
		{
			byte[] buffer = new byte[maxLength];

            int length = this.Read(buffer, this.Encoding.GetBytes(delimiter), ref found);
			return this.Encoding.GetString(buffer, 0, length);
		}

        public int Read(byte[] buffer, byte[] delimiter, ref bool found)
        {
            return this.Read(buffer, delimiter, 0, buffer.Length, ref found);
        }

		public int Read(byte[] buffer, byte[] delimiter, int offset, int count, ref bool found) 
		{
            ArrayList d = new ArrayList(1);
            d.Add(delimiter);

            return this.Read(buffer, d, offset, count, ref found);
        }

        /// <summary>
        /// Copies bytes one at a time from read-ahead into buffer, refilling read-ahead when it
        /// runs empty, and after each byte checks whether buffer now ends with any delimiter. It
        /// returns the count including the delimiter with found set to true, the bytes up to end of
        /// data with found false, or a full chunk minus a pushed-back tail.
        /// </summary>
        public int Read(byte[] buffer, ArrayList delimiters, int offset, int count, ref bool found)
        {
            int passed = 0;

            int longest = 0;

            foreach (byte[] delimiter in delimiters)
            {
                if (delimiter.Length == 0)
                    throw new ArgumentException("Delimiters must not include empty byte arrays", "delimiters");

                longest = Math.Max(longest, delimiter.Length);
            }

            if (count < longest)
                throw new ArgumentException("Not enough space provided to return largest delimiter", "count");

            int n = 0;

            found = false;

            try
            {
                while (n < count)
                {
                    int a = this._memory.ReadByte();

                    // One read of up to count bytes through the Read override refills read-ahead;
                    // getting nothing back means end of data.
                    if (a == -1)
                    {
                        byte[] args = new byte[count];

                        int c = this.Read(args, 0, count);

                        this._memory = new MemoryStream(args, 0, c, false);

                        a = this._memory.ReadByte();

                        if (a == -1)
                            return n;
                    }

                    buffer[offset + n] = Convert.ToByte(a);

                    n++;

                    // Compares the last delimiter.Length bytes gathered against the delimiter.
                    // With "\r\n" and "OK\r\n", the check at n 4 compares buffer[2..3] and
                    // matches.
                    foreach (byte[] delimiter in delimiters)
                    {
                        int d;

                        if (n >= delimiter.Length)
                        {
                            for (d = 0; (buffer[Convert.ToInt32(offset + (n + d) - delimiter.Length)] == delimiter[d]); d++)
                            {
                                if ((d + 1) == delimiter.Length)
                                {
                                    found = true;

                                    return n;
                                }
                            }
                        }
                    }
                }

                // With no match in a full chunk, the last longest minus one bytes are moved to the
                // front of read-ahead, ahead of its unread rest, and left out of the count. For a
                // 1024-byte chunk and "\r\n", one byte is pushed back and 1023 is returned.
                if (n > 0 && longest > 1)
                {
                    MemoryStream memory;

                    memory = new MemoryStream(Convert.ToInt32(longest - 1 + this._memory.Length - this._memory.Position));

                    memory.Write(buffer, offset + n - longest + 1, longest - 1);

                    n = n - (longest - 1);

                    byte[] reminder = new byte[Convert.ToInt32(this._memory.Length - this._memory.Position - 1) + 1];

                    int a = this._memory.Read(reminder, 0, reminder.Length);

                    memory.Write(reminder, 0, a);

                    memory.Position = 0;

                    this._memory = memory;
                }

                passed = n;
            }
            catch (SocketException ex)
            {
                // For error code 10060, the bytes gathered so far become read-ahead before the
                // exception is rethrown, so a retried read returns them. Read-ahead was already
                // empty at this point, because the core stream is read only after it runs out.
                if (ex.ErrorCode == 10060)
                {
                    this._memory = new MemoryStream(buffer, offset, n);
                }

                throw;
            }

            return passed;
        }

        /// <summary>
        /// Drops read-ahead before moving the core stream; the held write tail is kept.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin) 
		{ 
			this._memory = new MemoryStream();
			return this.CoreStream.Seek(offset, origin); 
		}
		
		public override void SetLength(long value) 
		{ 
			this.CoreStream.SetLength(value); 
		}

		public void Write(string buffer) 
		{ 
            this.Write(this.Encoding.GetBytes(buffer)); 
		}

        /// <summary>
        /// Any held tail is reported and written before the new bytes so the output keeps its
        /// order; both are reported as sent.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (this._buffer.Length > 0)
            {
                this.OnSegmented(this._buffer, 0, this._buffer.Length, true, this.Encoding, SocketFlags.None);

                this.CoreStream.Write(this._buffer, 0, this._buffer.Length);

                this._buffer = new byte[0];
            }

            this.OnSegmented(buffer, offset, count, true, this.Encoding, SocketFlags.None);

            this.CoreStream.Write(buffer, offset, count);
        }
		
        /// <summary>
        /// Writes the bytes before the first delimiter and treats the held tail as coming before
        /// buffer[offset]. On a match, it returns true with offset and count moved past the
        /// delimiter, which is not written. Otherwise it writes what cannot begin a delimiter,
        /// holds the rest, consumes all of count and returns false.
        /// </summary>
        public bool Write(byte[] buffer, byte[] delimiter, ref int offset, ref int count)
        {
            // An empty delimiter writes the whole range and reports a match, leaving count at 0.
            if (delimiter.Length < 1)
            {
                this.Write(buffer, offset, count);
                offset += count;
                count = 0;
                return true;
            }

            // _buffer is emptied here so the Write calls below do not send the held tail a second
            // time.
            byte[] prefix = this._buffer;
            int length = this._buffer.Length;

            this._buffer = new byte[0];

            // Tries each start position d in the held tail for a delimiter that runs past the tail
            // into buffer. With delimiter "ab", held "a" and buffer "bcd", d 0 matches, nothing is
            // written before it, offset moves by 1 and count drops to 2.
            for (int d = 0; d <= length - 1; d++)
            {
                int i;

                for (i = 0; (i + d < length) && (i < delimiter.Length - 1); i++)
                {
                    if (prefix[i + d] != delimiter[i])
                    {
                        break;
                    }
                }

                if ((i + d) >= length)
                {
                    for (; (i + d - length < count) && (i < delimiter.Length); i++)
                    {
                        if (buffer[i + d - length + offset] != delimiter[i])
                        {
                            break;
                        }
                    }

                    if (i == delimiter.Length)
                    {
                        this.Write(prefix, 0, d);

                        int remain = delimiter.Length + d - prefix.Length;

                        if (remain > 0)
                        {
                            offset += remain;
                            count -= remain;
                        }
                        else
                        {
                            this._buffer = new byte[remain];
                            Array.Copy(prefix, d + delimiter.Length, this._buffer, 0, remain);
                        }

                        return true;
                    }
                }
            }

            // When buffer has room for a whole delimiter, the held tail has no match left, so it
            // is written in full before buffer is scanned.
            if (count >= delimiter.Length)
            {
                if (prefix.Length > 0)
                {
                    this.Write(prefix, 0, prefix.Length);
                }
            }
            else
            {
                // With fewer new bytes than the delimiter, the last delimiter.Length minus 1 bytes
                // of tail plus buffer are kept and the rest is written. With "abc", held "xy" and
                // buffer "zw", length2 is 2, so "xy" is written and "zw" is held.
                if (count + prefix.Length >= delimiter.Length)
                {
                    int length2 = prefix.Length + count - delimiter.Length + 1;

                    this.Write(prefix, 0, length2);

                    this._buffer = new byte[delimiter.Length - 1];

                    Array.Copy(prefix, length2, this._buffer, 0, prefix.Length - length2);
                    Array.Copy(buffer, offset, this._buffer, prefix.Length - length2, count);

                    offset += count;
                    count = 0;

                    return false;
                }

                this._buffer = new byte[prefix.Length + count];

                Array.Copy(prefix, 0, this._buffer, 0, prefix.Length);
                Array.Copy(buffer, offset, this._buffer, prefix.Length, count);

                offset += count;
                count = 0;

                return false;
            }

            // Scans buffer for a whole delimiter. On a hit at i, it writes the i bytes before it
            // and moves offset and count past the delimiter.
            for (int i = 0; i <= (count - delimiter.Length); i++)
            {
                for (int d = 0; buffer[offset + i + d] == delimiter[d]; d++)
                {
                    if ((d + 1) == delimiter.Length)
                    {
                        this.Write(buffer, offset, i);

                        offset += i + delimiter.Length;

                        this._buffer = new byte[0];
                        count -= i + delimiter.Length;
                        return true;
                    }
                }
            }

            // All but the last delimiter.Length minus 1 bytes are written. _buffer is set only
            // after that Write, so the override does not send the new tail at once. For "ab" with
            // buffer "xyzza", "xyzz" is written and "a" is held.
            int returnPosition = delimiter.Length - 1;

            this.Write(buffer, offset, count - returnPosition);

            this._buffer = new byte[returnPosition];

            offset += count;

            count = 0;

            Array.Copy(buffer, offset - returnPosition, this._buffer, 0, returnPosition);

            return false;
        }
		
        /// <summary>
        /// Writes replacementSequence in place of each delimiter match, including matches that span
        /// calls. The trailing held bytes stay back until the next Write, Flush or Close.
        /// </summary>
        public void Write(byte[] buffer, byte[] originalSequence, byte[] replacementSequence, int offset, int count)
        {
            while (this.Write(buffer, originalSequence, ref offset, ref count))
            {
                this.Write(replacementSequence);
            }
        }
		
        #region Internal methods

        /// <summary>
        /// Runs the handler synchronously and passes the caller's array inside the Segment without
        /// copying it; no args are built when no handler is attached.
        /// </summary>
        private void OnSegmented(byte[] buffer, int offset, int count, bool sent, Encoding encoding, SocketFlags socketFlags)
        {
            if (this._d != null)
            {
                SegmentEventArgs e = new SegmentEventArgs(new Segment(buffer, offset, count, sent, encoding, socketFlags), null, null);
                this._d(this, e);
            }
        }

        #endregion

        #endregion
    }
}
