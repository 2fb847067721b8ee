/*
 * Wraps a Segment with an optional exception and a caller-supplied state object; both constructors
 * are internal, and the values are read-only afterwards.
 */
using System;

namespace VALRIVIA.Framework.Net
{
	public class SegmentEventArgs : EventArgs
	{
		#region Members

		private Segment _segment;
		private object _state;
		private Exception _exception;

		#endregion

		#region Properties

		public Segment Segment
		{
			get { return this._segment; }
		}

		public object State
		{
			get { return this._state; }
		}

		public Exception Exception
		{
			get { return this._exception; }
		}

        #endregion

        #region Constructors

        /// <summary>
        /// The argument order differs from the three-argument form, which takes the exception
        /// before state; this form passes a null exception.
        /// </summary>
        internal SegmentEventArgs(Segment segment, object state) : this(segment, null, state)
        { }

        internal SegmentEventArgs(Segment segment, Exception exception, object state) 
		{
			this._segment = segment;
			this._state = state;
			this._exception = exception;
		}

        #endregion
    }
}
