using System;

namespace VALRIVIA.Framework.Util
{
	public static class NumberUtils
	{
		/// <summary>
		/// Rounds half away from zero to the given number of decimal digits.
		/// </summary>
		public static double RoundHarf(double value, int digits)
		{
			return (double)Math.Round((decimal)value, digits, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Rounds half to even (JIS Z 8401) to the given number of decimal digits.
		/// </summary>
		public static double RoundJis(double value, int digits)
		{
			return (double)Math.Round((decimal)value, digits, MidpointRounding.ToEven);
		}
	}
}
