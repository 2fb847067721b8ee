using System.Net.NetworkInformation;

namespace VALRIVIA.Framework.Net.Sockets
{
	public enum IcmpType
	{
		EchoReply = 0,
		EchoRequest = 8
	}

	public enum PingType
	{
		Icmp
	}

	/// <summary>
	/// The status of an echo; EchoResult carries it as IPStatus.
	/// </summary>
	public static class PingStatus
	{
		public const IPStatus Success = IPStatus.Success;
	}
}
