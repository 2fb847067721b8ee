/*
 * Identifies a report file to divide by document type and name without extension. Two targets are
 * equal when their types match and their names differ at most in letter case. The hash follows the
 * same rule, so duplicates collapse in sets and dictionaries.
 */
using System;
using Midarel.RCS.Models.Documents;

namespace Midarel.RCS.Models
{
    /// <summary>
    /// 按分の対象となる報告書（種別と拡張子なしのファイル名）を表します。
    /// </summary>
    public class FileTarget : IEquatable<FileTarget>
    {
        /// <summary>初期化します。</summary>
        public FileTarget(DocumentType type, string name)
        {
            this.Type = type;
            this.Name = name;
        }

        /// <summary>報告書の種別。</summary>
        public DocumentType Type { get; private set; }

        /// <summary>拡張子なしのファイル名。</summary>
        public string Name { get; private set; }

        /// <inheritdoc/>
        public bool Equals(FileTarget other)
        {
            // Names compare ordinally ignoring case, so ABC and abc are the same target.
            return other != null && this.Type == other.Type && string.Equals(this.Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as FileTarget);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The case-insensitive comparer's hash keeps targets that differ only in case hashing
            // alike. A null name hashes as empty.
            return this.Type.GetHashCode() ^ StringComparer.OrdinalIgnoreCase.GetHashCode(this.Name ?? "");
        }
    }
}
