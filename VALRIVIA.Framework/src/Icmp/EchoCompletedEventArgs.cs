using System;

namespace VALRIVIA.Framework.Net.Icmp
{
	/// <summary>
	/// Describes an echo attempt
	/// </summary>
	public class EchoCompletedEventArgs : EventArgs
	{
		IAsyncResult _asyncResult;

		internal EchoCompletedEventArgs(IAsyncResult asyncResult)
		{
			_asyncResult = asyncResult;
		}

		/// <summary>
		/// Gets the IAsyncResult for the echo attempt
		/// </summary>
		public IAsyncResult AsyncResult
		{
			get { return _asyncResult; }
		}
	}
}
