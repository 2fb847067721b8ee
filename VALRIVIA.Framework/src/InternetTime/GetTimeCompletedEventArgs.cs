using System;

namespace VALRIVIA.Framework.Net.InternetTime
{
	/// <summary>
	/// Represents the method that will handle the
	/// <see cref="E:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.GetTimeCompleted"/> events of
	/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.TimeClient"/>,
	/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.NetworkTimeClient"/> and
	/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.DaytimeClient"/>.
	/// </summary>
	public delegate void GetTimeCompletedEventHandler(object sender, GetTimeCompletedEventArgs e);


	/// <summary>
	/// Provides data for the GetTimeCompleted events of
	/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.TimeClient"/>,
	/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.NetworkTimeClient"/> and
	/// <see cref="T:VALRIVIA.Framework.Net.InternetTime.DaytimeClient"/>.
	/// </summary>
	public class GetTimeCompletedEventArgs : EventArgs
	{
		/// <summary>
		/// The IAsyncResult from BeginGetTime; handlers pass it to EndGetTime to get the time or
		/// the exception.
		/// </summary>
		private IAsyncResult _asyncResult;

		/// <summary>
		/// Gets available information on the asynchronous
		/// <see cref="M:VALRIVIA.Framework.Net.InternetTime.AbstructInternetTime.BeginGetTime()"/> operation.
		/// </summary>
		/// <value>
		/// The type is <see cref="T:System.IAsyncResult"/>.
		/// <para>
		/// The available information on the asynchronous operation.
		/// </para>
		/// </value>
		public IAsyncResult AsyncResult
		{
			// Only this value is exposed; the time itself is not stored here, so reading it
			// requires EndGetTime.
			get { return _asyncResult; }
		}

		/// <summary>
		/// Internal constructor, so only this library can create these arguments.
		/// </summary>
		internal GetTimeCompletedEventArgs(IAsyncResult asyncResult)
		{
			// Stored as given with no null check.
			_asyncResult = asyncResult;
		}
	}
}
