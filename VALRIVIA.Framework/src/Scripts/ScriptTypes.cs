namespace VALRIVIA.Framework.Net.Scripts
{
	public enum Block
	{
		None
	}

	/// <summary>
	/// The service an action runs through; script files store it by name.
	/// </summary>
	public enum Service
	{
		None,
		Ping,
		FileTransferProtocol,
		Telnet,
		Process,
		Value
	}

	public delegate void ActionExecutionEventHandler(object sender, ActionExecutionEventArgs e);

	public delegate void StatusChangedEventHandler(object sender, StatusChangedEventArgs e);
}
