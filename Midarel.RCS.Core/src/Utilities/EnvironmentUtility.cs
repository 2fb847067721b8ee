/*
 * Returns the operating system and common language runtime versions as strings.
 */
using System;

namespace Midarel.RCS.Utilities
{
    /// <summary>
    /// 実行環境に依存した情報を扱います。
    /// </summary>
    public static class EnvironmentUtility
    {
        /// <summary>
        /// OSのバージョンを取得します。
        /// </summary>
        /// <returns>OSのバージョン</returns>
        public static string GetOSVersion()
        {
            // OperatingSystem.ToString gives the platform name together with the version number.
            return Environment.OSVersion.ToString();
        }

        /// <summary>
        /// Runtimeのバージョンを取得します。
        /// </summary>
        /// <returns>Runtimeのバージョン</returns>
        public static string GetRuntimeVersion()
        {
            // Environment.Version is the runtime's version, not the application's.
            return Environment.Version.ToString();
        }
    }
}
