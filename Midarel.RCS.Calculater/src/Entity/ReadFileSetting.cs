namespace Midarel.RCS.Entity
{
    using System;

    /// <summary>
    /// ファイル読み込み設定
    /// </summary>
    public class ReadFileSetting : IEquatable<ReadFileSetting>
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="fileName">
        /// ファイルのパス
        /// </param>
        /// <param name="columnCount">
        /// 最低限必要な列数
        /// </param>
        /// <param name="readMethod">
        /// ファイル読み込みメソッド
        /// </param>
        public ReadFileSetting(string fileName, int columnCount, ReadMethod readMethod)
        {
            // The three values are set only here, because the setters are private. An instance
            // therefore never changes, and its hash code stays valid while it is used as a
            // dictionary or set key.
            this.FileName = fileName;
            this.ColumnCount = columnCount;
            this.ReadMethod = readMethod;
        }

        /// <summary>
        /// ファイル名を取得します。
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// 最低限必要な列数を取得します。
        /// </summary>
        public int ColumnCount { get; private set; }

        /// <summary>
        /// ファイル読み込みメソッドを取得します。
        /// </summary>
        public ReadMethod ReadMethod { get; private set; }

        /// <summary>
        /// 等価比較
        /// </summary>
        /// <param name="obj">
        /// 比較対象
        /// </param>
        /// <returns>
        /// 対象が等しければtrue,異なった場合はfalse
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires an exact type match, so an instance of a derived type never equals a base
            // instance. This keeps Equals symmetric.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((ReadFileSetting)obj);
        }

        /// <summary>
        /// 等価比較
        /// </summary>
        /// <param name="other">
        /// 比較対象
        /// </param>
        /// <returns>
        /// 対象が等しければtrue,異なった場合はfalse
        /// </returns>
        public bool Equals(ReadFileSetting other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // The static string.Equals is ordinal and case-sensitive: two null names count as
            // equal, but "a.csv" and "A.csv" differ.
            return string.Equals(this.FileName, other.FileName)
                && this.ColumnCount == other.ColumnCount
                && this.ReadMethod == other.ReadMethod;
        }

        /// <summary>
        /// ハッシュ値を取得する
        /// </summary>
        /// <returns>
        /// ハッシュ値
        /// </returns>
        public override int GetHashCode()
        {
            // * binds tighter than ^. For example, with a null FileName, ColumnCount 3 and
            // ReadMethod 1: ((0*397)^3)*397 ^ 1 = 1191 ^ 1 = 1190. Overflow wraps in the default
            // unchecked context.
            return
                (((this.FileName != null ? this.FileName.GetHashCode() : 0) * 397)
                    ^ this.ColumnCount) * 397
                    ^ (int)this.ReadMethod;
        }
    }
}
