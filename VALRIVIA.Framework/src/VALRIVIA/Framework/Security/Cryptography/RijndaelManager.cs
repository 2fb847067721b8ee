using System;
using System.IO;

namespace VALRIVIA.Framework.Security.Cryptography
{
	/// <summary>
	/// Decryption of encrypted script files. Their format is not read here: only the plain XML
	/// script is used, and an encrypted one is refused.
	/// </summary>
	public class RijndaelManager
	{
		public void Decrypt(Stream output, byte[] input, string key)
		{
			throw new NotSupportedException("Encrypted script files are not supported; use the plain .xml script.");
		}
	}
}
