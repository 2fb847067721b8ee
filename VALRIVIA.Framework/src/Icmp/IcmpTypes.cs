/*
 * ICMP message type codes, plus delegate signatures for echo, send and receive completion events.
 */
namespace VALRIVIA.Framework.Net.Icmp
{
	/// <summary>
	/// ICMP message type codes (RFC 792).
	/// </summary>
	public enum MessageTypes
	{
		/// <summary>
		/// The codes are not contiguous; casting 1, 2, 6, 7, 9 or 10 gives an unnamed value.
		/// </summary>
		EchoReply = 0,
		DestinationUnreachable = 3,
		SourceQuench = 4,
		Redirect = 5,
		Echo = 8,
		TimeExceeded = 11,
		ParameterProblem = 12,
		Timestamp = 13,
		TimestampReply = 14,
		InformationRequest = 15,
		InformationReply = 16
	}

	public delegate void EchoCompletedEventHandler(object sender, EchoCompletedEventArgs e);

	public delegate void SendCompletedEventHandler(object sender, SendCompletedEventArgs e);

	public delegate void ReceiveCompletedEventHandler(object sender, ReceiveCompletedEventArgs e);
}
