using System;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Provides data for the ReceiveCompleted event.
    /// </summary>
    public class ReceiveCompletedEventArgs : EventArgs
    {
        #region Fields

        private IAsyncResult _asyncResult;

        #endregion

        #region Properties

        /// <summary>
        /// Gets an IAsyncResult that represents an asynchronous Receive operation.
        /// </summary>
        public IAsyncResult AsyncResult
        {
            // This is the same IAsyncResult passed to the completion callback; pass it to
            // EndReceive to get the message.
            get { return _asyncResult; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a ReceiveCompletedEventArgs instance.
        /// </summary>
        /// <param name="asyncResult">An IAsyncResult that represents an asynchronous Receive operation.</param>
        internal ReceiveCompletedEventArgs(IAsyncResult asyncResult)
        {
            _asyncResult = asyncResult;
        }
        #endregion
    }
}
