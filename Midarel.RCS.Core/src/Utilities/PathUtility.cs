/*
 * Edits file names inside paths, classifies a path as file, directory or missing, and lists a
 * path's ancestors down to a starting path.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Midarel.RCS.Utilities
{
    /// <summary>
    /// パスを扱います。
    /// </summary>
    public static class PathUtility
    {
        /// <summary>
        /// パスに付加情報を挿入します。
        /// </summary>
        /// <param name="basePath">元のパス</param>
        /// <param name="suffix">拡張子の直前に挿入する情報</param>
        /// <returns>付加情報を挿入した後のパス</returns>
        public static string InsertSuffix(string basePath, string suffix)
        {
            if (string.IsNullOrWhiteSpace(basePath))
            {
                throw new ArgumentException("パスが指定されていません。", "basePath");
            }

            if (suffix == null)
            {
                throw new ArgumentNullException("suffix");
            }

            // The suffix goes before the extension: "dir\report.pdf" with "_1" gives
            // "dir\report_1.pdf"; with no extension it is appended at the end.
            var name = Path.GetFileNameWithoutExtension(basePath) + suffix + Path.GetExtension(basePath);
            // GetDirectoryName returns null for a root path, so "" keeps Combine from throwing.
            return Path.Combine(Path.GetDirectoryName(basePath) ?? "", name);
        }

        /// <summary>
        /// パスから情報を削除します。
        /// </summary>
        /// <param name="basePath">元のパス</param>
        /// <param name="prefix">削除対象の文字列</param>
        /// <returns>情報を削除した後のパス</returns>
        public static string DeletePrefix(string basePath, string prefix)
        {
            if (string.IsNullOrWhiteSpace(basePath))
            {
                throw new ArgumentException("パスが指定されていません。", "basePath");
            }

            if (prefix == null)
            {
                throw new ArgumentNullException("prefix");
            }

            // Replace removes every occurrence anywhere in the file name, not only at its start:
            // "A_A_x.csv" with "A_" gives "x.csv"; an empty prefix makes Replace throw.
            var name = Path.GetFileName(basePath).Replace(prefix, "");
            return Path.Combine(Path.GetDirectoryName(basePath) ?? "", name);
        }

        /// <summary>
        /// 指定したパスから属性を取得します。
        /// </summary>
        /// <param name="targetPath">ファイルシステムのパス</param>
        /// <returns>ファイルシステムの属性</returns>
        public static FileSystemAttribute GetFileAttribute(string targetPath)
        {
            // Files are checked first; a null or nonexistent path gives None, since both Exists
            // checks return false.
            if (File.Exists(targetPath))
            {
                return FileSystemAttribute.File;
            }
            else if (Directory.Exists(targetPath))
            {
                return FileSystemAttribute.Directory;
            }
            else
            {
                return FileSystemAttribute.None;
            }
        }

        /// <summary>
        /// パスの階層を開始パスの間でリスト化して取得します。
        /// </summary>
        /// <param name="basePath">階層を取得する基準となるパス</param>
        /// <param name="startPath">取得を開始するパス</param>
        /// <returns>リスト化したファイルパス</returns>
        public static IEnumerable<string> GetHierarchiesPath(string basePath, string startPath)
        {
            var result = new List<string>() { basePath };
            var target = basePath;
            string temp;

            // Walks up one directory at a time until target equals startPath, ignoring case, or
            // there is no parent: for "a\b\c" and "a" it collects a\b\c, a\b and a. A startPath
            // that is not an ancestor, or that differs by a trailing separator, lets the walk run
            // to the root.
            while (!string.IsNullOrWhiteSpace(temp = Path.GetDirectoryName(target))
                   && !string.Equals(target, startPath, StringComparison.InvariantCultureIgnoreCase))
            {
                result.Add(temp);
                target = temp;
            }

            // Sorting puts ancestors first, since a path sorts before any longer path it prefixes.
            result.Sort((l, r) => string.Compare(l, r, StringComparison.InvariantCultureIgnoreCase));

            return result;
        }
    }
}
