using System;

namespace VALRIVIA.Framework.Net.Ftp
{
	/// <summary>
	/// Descibes a request having been sent and its response received
	/// </summary>
	public class InvokeEventArgs : EventArgs
	{
		string _request = string.Empty;
		Response _response;
		object _state;
		Exception _exception;

		/// <summary>
		/// Creates a new instance of the InvokeEventArgs class
		/// </summary>
		/// <param name="request">The ftp request that was sent</param>
		/// <param name="response">The ftp respons that was received</param>
		/// <param name="state">The state information</param>
		internal InvokeEventArgs(string request, Response response, object state) :
			this(request, response, state, null)
		{
		}

		/// <summary>
		/// Used when the request failed. The response may be whatever was received before the
		/// failure.
		/// </summary>
		internal InvokeEventArgs(string request, Response response, object state, Exception exception)
		{
			_request = request;
			_response = response;
			_state = state;
			_exception = exception;
		}

		/// <summary>
		/// Gets the ftp request that was sent
		/// </summary>
		public string Request
		{
			get { return _request; }
		}

		/// <summary>
		/// Gets the ftp response that was received
		/// </summary>
		public Response Response
		{
			get { return _response; }
		}

		/// <summary>
		/// Gets the user state that was passed to the request that generated this response
		/// </summary>
		public object State
		{
			get { return _state; }
		}

		/// <summary>
		/// Gets the exception if the request failed.
		/// </summary>
		public Exception Exception
		{
			get { return _exception; }
		}
	}
}
