using System;

namespace VALRIVIA.Framework.Net.WhoIs
{
	/// <summary>
	/// Provides data for a completed whois lookup.
	/// </summary>
	public class LookupCompletedEventArgs: EventArgs
	{
        private IAsyncResult _asyncResult;

        public IAsyncResult AsyncResult
		{
			get { return _asyncResult; }
		}

        internal LookupCompletedEventArgs(IAsyncResult asyncResult)
		{
			_asyncResult = asyncResult;
		}
	}
}
