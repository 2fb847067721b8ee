using System;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Provides data for the SendCompleted event.
    /// </summary>
    public class SendCompletedEventArgs : EventArgs
    {
        #region Fields

        private IAsyncResult _asyncResult;

        #endregion

        #region Properties

        /// <summary>
        /// Gets an IAsyncResult that represents an asynchronous Send operation.
        /// </summary>
        public IAsyncResult AsyncResult
        {
            // This is the same IAsyncResult given to the callback; pass it to EndSend to observe
            // errors from the send.
            get { return _asyncResult; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a SendCompletedEventArgs instance.
        /// </summary>
        /// <param name="asyncResult">An IAsyncResult that represents an asynchronous Send operation.</param>
        internal SendCompletedEventArgs(IAsyncResult asyncResult)
        {
            _asyncResult = asyncResult;
        }
        #endregion
    }
}
