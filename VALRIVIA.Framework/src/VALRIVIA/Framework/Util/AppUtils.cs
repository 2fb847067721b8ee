using System;
using System.Configuration;

namespace VALRIVIA.Framework.Util
{
	public static class AppUtils
	{
		/// <summary>
		/// The folder of the application.
		/// </summary>
		public static string GetAppPath()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		/// <summary>
		/// An app setting of the configuration file, or null when it is not set.
		/// </summary>
		public static string GetAppSetting(string key)
		{
			return ConfigurationManager.AppSettings[key];
		}
	}
}
