/*
 * Builds application data folders for all users and for the current user, each named by the
 * company and product taken from assembly attributes. Both path methods create the folder when it
 * is missing, so callers such as AnbunDebugger's log writer can write into it at once. Both name
 * lookups fall back to an empty string when the attribute is absent.
 */
using System;
using System.IO;
using System.Reflection;

namespace Midarel.RCS.Common.Util
{
    public class AppUtils
    {
        /// <summary>
        /// あらゆるユーザーの <see cref="Environment.SpecialFolder.CommonApplicationData"/> ディレクトリパスを取得する。
        /// </summary>
        public static string GetAllUsersAppDataPath()
        {
            // Both path segments come from assembly attributes; when either attribute is missing
            // its segment is an empty string, which Path.Combine leaves out of the path.
            string path = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                GetCompanyName(), GetProductName());

            // CreateDirectory also creates any missing parent folders, so the company and product
            // levels appear in one step.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// ローカルユーザーの <see cref="Environment.SpecialFolder.LocalApplicationData"/> ディレクトリパスを取得する。
        /// </summary>
        public static string GetLocalUsersAppDataPath()
        {
            string path = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                GetCompanyName(), GetProductName());

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// アプリケーションの定義された会社名を返す。
        /// </summary>
        public static string GetCompanyName()
        {
            AssemblyCompanyAttribute attrib = GetCustomAttribute<AssemblyCompanyAttribute>();
            if (attrib != null)
            {
                return attrib.Company;
            }

            return "";
        }


        /// <summary>
        /// アプリケーションの定義された製品名を返す。
        /// </summary>
        public static string GetProductName()
        {
            AssemblyProductAttribute attrib = GetCustomAttribute<AssemblyProductAttribute>();
            if (attrib != null)
            {
                return attrib.Product;
            }

            return "";
        }

        private static T GetCustomAttribute<T>() where T : System.Attribute
        {
            // GetEntryAssembly returns null when there is no managed entry point, such as under an
            // unmanaged host, so the assembly running this code is used instead; a missing
            // attribute comes back as null, which the callers turn into an empty string.
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return (T)System.Attribute.GetCustomAttribute(assembly, typeof(T));
        }
    }
}
