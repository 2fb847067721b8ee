/*
 * Describes one slice of a byte array seen by a stream: its offset and count, whether it was sent
 * or received, the encoding and the socket flags. Instances are built only inside this assembly
 * and are read-only outside it. ToString decodes exactly Count bytes starting at Offset.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace VALRIVIA.Framework.Net
{
	public class Segment
    {
        #region Members

        private byte[] _buffer;
		private int _offset;
		private int _count;
		private bool _sent;
		private Encoding _encoding;
		private SocketFlags _socketFlags;

        #endregion

        #region Properties

        public byte[] Buffer
        {
            get { return this._buffer; }
        }

        public int Offset
        {
            get { return this._offset; }
        }

        public int Count
        {
            get { return this._count; }
        }

        public bool Sent
        {
            get { return this._sent; }
        }

        public SocketFlags SocketFlags
        {
            get { return this._socketFlags; }
        }

        #endregion

        #region Constructors

        internal Segment() { }

		internal Segment(byte[] buffer, int offset, int count, bool sent, Encoding encoding, SocketFlags socketFlags)
		{ 
			// The array is kept by reference, not copied, so later changes to it alter what
			// ToString decodes.
			this._buffer = buffer;
			this._offset = offset;
			this._count = count;
			this._sent = sent;
			this._encoding = encoding;
			this._socketFlags = socketFlags;
		}

        #endregion

        #region Methods

        public override string ToString()
		{
            return this._encoding.GetString(this._buffer, this._offset, this._count);
		}

        #endregion
    }
}
