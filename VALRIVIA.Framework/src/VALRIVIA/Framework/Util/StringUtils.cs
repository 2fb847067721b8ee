using System.Text;

namespace VALRIVIA.Framework.Util
{
	public static class StringUtils
	{
		/// <summary>
		/// The column letters of a 1-based column number (1 is A, 26 is Z, 27 is AA).
		/// </summary>
		public static string ToAlphabet(int number)
		{
			var builder = new StringBuilder();
			while (number > 0)
			{
				number--;
				builder.Insert(0, (char)('A' + number % 26));
				number /= 26;
			}
			return builder.ToString();
		}
	}
}
