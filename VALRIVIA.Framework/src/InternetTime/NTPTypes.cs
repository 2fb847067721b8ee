namespace VALRIVIA.Framework.Net.InternetTime
{
	/// <summary>
	/// NTP leap indicator (RFC 5905); Alarm means the clock is not synchronised.
	/// </summary>
	public enum NTPLeapIndicator
	{
		NoWarning = 0,
		LastMinute61 = 1,
		LastMinute59 = 2,
		Alarm = 3
	}

	public enum NTPMode
	{
		SymmetricActive = 1,
		SymmetricPassive = 2,
		Client = 3,
		Server = 4,
		Broadcast = 5
	}
}
