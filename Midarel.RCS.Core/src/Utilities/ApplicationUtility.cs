using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml.Schema;
using Midarel.RCS.Preferences;
using Midarel.RCS.Properties;

namespace Midarel.RCS.Utilities
{
    /// <summary>
    /// アプリケーションに関する情報を扱います。
    /// </summary>
    public static class ApplicationUtility
    {
        /// <summary>
        /// アプリケーションのパスを取得します。
        /// </summary>
        /// <returns>アプリケーションのパス</returns>
        public static string GetApplicationPath()
        {
            return VALRIVIA.Framework.Util.AppUtils.GetAppPath();
        }

        /// <summary>
        /// アプリケーションの設定を取得します。
        /// </summary>
        /// <param name="key">項目の名称</param>
        /// <returns>項目の値</returns>
        public static string GetApplicationSetting(string key)
        {
            return VALRIVIA.Framework.Util.AppUtils.GetAppSetting(key);
        }

        /// <summary>
        /// ローカル ユーザー アプリケーション データ フォルダ パスを取得。
        /// </summary>
        /// <returns>パス</returns>
        /// <remarks>
        /// 構成(会社名/アプリケーション名/バージョン)
        /// </remarks>
        public static string GetLocalUsersDataPath()
        {
            // Goes through Common.Util, not the VALRIVIA framework used above.
            return Common.Util.AppUtils.GetLocalUsersAppDataPath();
        }

        /// <summary>
        /// 会社名を取得する。
        /// </summary>
        /// <returns>会社名</returns>
        public static string GetCompanyName()
        {
            return Common.Util.AppUtils.GetCompanyName();
        }

        /// <summary>
        /// アプリケーション名を取得する。
        /// </summary>
        /// <returns>アプリケーション名</returns>
        public static string GetProductName()
        {
            return Common.Util.AppUtils.GetProductName();
        }

        /// <summary>
        ///     アプリケーションのバージョンを取得する。
        /// </summary>
        /// <returns>
        ///     アプリケーションのバージョン
        /// </returns>
        public static string GetVersion()
        {
            // Returns "" when the assembly has no AssemblyFileVersion attribute.
            AssemblyFileVersionAttribute fileVersion = GetCustomAttribute<AssemblyFileVersionAttribute>();

            return (fileVersion == null) ? "" : fileVersion.Version;
        }

        /// <summary>
        ///     指定した属性を取得する。
        /// </summary>
        /// <typeparam name="T">
        ///     属性の型。
        /// </typeparam>
        /// <returns>
        ///     <typeparamref name="T"/> 型の属性。
        /// </returns>
        /// <remarks>
        ///     同じ属性が複数存在していた場合は 1 つ目のみ取得します。
        /// </remarks>
        private static T GetCustomAttribute<T>() where T : System.Attribute
        {
            // The entry assembly is null when the code is hosted from unmanaged code, so this
            // falls back to this library.
            return (T)System.Attribute.GetCustomAttribute(Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(),
                                                   typeof(T));
        }
    }
}
