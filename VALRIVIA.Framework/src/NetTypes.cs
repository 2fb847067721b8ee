namespace VALRIVIA.Framework.Net
{
	/// <summary>
	/// A device that scripts run against; events name it through Name.
	/// </summary>
	public interface INetDevice
	{
		string Name { get; }
	}

	public enum ProxyType
	{
		None,
		Socks4,
		Socks5,
		Http
	}

	public delegate void SegmentEventHandler(object sender, SegmentEventArgs e);

	public delegate void ConnectEventHandler(object sender, ExceptionEventArgs e);
}
