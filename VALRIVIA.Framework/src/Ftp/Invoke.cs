namespace VALRIVIA.Framework.Net.Ftp
{
	/// <summary>
	/// Represents a request and its response.
	/// </summary>
	public class Invoke
	{
		string _request = string.Empty;
		Response _response;

		/// <summary>
		/// Creates a new instance of the Invoke class.
		/// </summary>
		public Invoke() :
			this(string.Empty, null)
		{
		}

		/// <summary>
		/// Creates a new instance of the Invoke class.
		/// </summary>
		/// <param name="request">The ftp request that was sent</param>
		/// <param name="response">The ftp response that was received</param>
		public Invoke(string request, Response response)
		{
			_request = request;
			_response = response;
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
		/// returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// Joins the request and the response text with a single space.
			return _request + " " + _response.ToString();
		}
	}
}
