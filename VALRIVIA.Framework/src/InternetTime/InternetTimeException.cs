using System;

namespace VALRIVIA.Framework.Net.InternetTime
{
	/// <summary>
	/// Represents an exception during a call to a method on the Internet time server.
	/// </summary>
	public class InternetTimeException : ApplicationException
	{
		/// <summary>
		/// Internal constructors, so callers can catch this type but cannot throw it.
		/// </summary>
		internal InternetTimeException(string message) : base(message)
		{
		}

		/// <summary>
		/// Used by the clients to wrap lower-level failures while keeping the cause in
		/// InnerException.
		/// </summary>
		internal InternetTimeException(string message,
			Exception innerException) : base(message, innerException)
		{
		}
	}
}
