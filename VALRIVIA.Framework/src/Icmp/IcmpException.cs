using System;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Defines a general exception used when sending or receiving ICMP messages.
    /// </summary>
    public class IcmpException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes an ICMP exception.
        /// </summary>
        /// <param name="message">The description of the exception.</param>
        internal IcmpException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes an ICMP exception with a reference to the inner exception that is the cause of this 
        /// exception.
        /// </summary>
        /// <param name="message">The description of the exception.</param>
        /// <param name="innerException">The exception that is the cause of this exception.</param>
        internal IcmpException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        #endregion
    }
}
