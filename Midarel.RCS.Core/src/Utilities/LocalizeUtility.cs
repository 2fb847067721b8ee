/*
 * Builds paths to localized files by inserting a language folder, taken from Language.Code or
 * Language.Substitute, between a file's directory and its name.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Xml.Schema;
using Midarel.RCS.Preferences;
using Midarel.RCS.Properties;

namespace Midarel.RCS.Utilities
{
    /// <summary>
    /// ローカライズに関する機能を提供します。
    /// </summary>
    public static class LocalizeUtility
    {
        public static string GetLocalizedPath(string key, bool useSubstitute = false)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            // The key names an application setting whose value is combined with the application
            // path; a missing setting throws.
            var settng = ApplicationUtility.GetApplicationSetting(key);

            if (settng == null)
            {
                throw new ArgumentException(String.Format("設定が見つかりませんでした。key: {0}", key), "key");
            }

            var basePath = Path.Combine(ApplicationUtility.GetApplicationPath(), settng);

            return ConvertToLocalizePath(basePath, useSubstitute);
        }

        public static string ConvertToLocalizePath(string basePath, bool useSubstitute = false)
        {
            if (string.IsNullOrEmpty(basePath))
            {
                throw new ArgumentException("変換元のファイルパスが指定されていません。", "basePath");
            }

            if (string.IsNullOrEmpty(Language.Code) && string.IsNullOrEmpty(Language.Substitute))
            {
                return basePath;
            }
            else
            {
                var dir = Path.GetDirectoryName(basePath);
                var name = Path.GetFileName(basePath);
                // An empty chosen value adds no folder, since Path.Combine skips empty segments,
                // but a null one makes it throw.
                return Path.Combine(dir,
                                    useSubstitute ? Language.Substitute : Language.Code,
                                    name);
            }
        }
    }
}
