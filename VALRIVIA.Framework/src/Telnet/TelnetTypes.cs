namespace VALRIVIA.Framework.Net.Telnet
{
	/// <summary>
	/// Telnet commands with their wire codes (RFC 854).
	/// </summary>
	public enum Command : byte
	{
		SE = 240,
		NOP = 241,
		SB = 250,
		Will = 251,
		Wont = 252,
		Do = 253,
		Dont = 254,
		IAC = 255
	}

	/// <summary>
	/// Telnet option codes; None marks an empty option slot.
	/// </summary>
	public enum OptionCode : byte
	{
		TransmitBinary = 0,
		Echo = 1,
		SuppressGoAheads = 3,
		TerminalType = 24,
		WindowSize = 31,
		None = 255
	}

	public enum OptionState
	{
		Off,
		On,
		RequestOn,
		RequestOff,
		Waiting,
		Allow,
		Declined
	}

	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public delegate void OptionEventHandler(object sender, OptionEventArgs e);
}
