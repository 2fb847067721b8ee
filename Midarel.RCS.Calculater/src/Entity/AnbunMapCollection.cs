using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// テナント内訳マップコレクションクラス
    /// </summary>
    public class AnbunMapCollection : VALRIVIA.Framework.Collections.GenericCollection<AnbunMapEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するAnbunMapEntityを返します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        /// <returns>
        /// 識別Noに一致するAnbunMapEntity
        /// </returns>
        public AnbunMapEntity GetEntity(Int32 no)
        {
            // Returns null when the index is not present.
            return GetEntity(no, false);
        }

        /// <summary>
        /// 識別Noに一致するAnbunMapEntityを返します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        /// <param name="throwException">
        /// 設定に誤りがある場合に例外を送出するかどうか
        /// </param>
        /// <returns>
        /// 識別Noに一致するAnbunMapEntity
        /// </returns>
        public AnbunMapEntity GetEntity(Int32 no, Boolean throwException)
        {
            // Requires ascending order by No for BinarySearch to find entries; duplicate numbers
            // may match any one of them.
            Int32 n = this.BinarySearch(new AnbunMapEntity(no));

            // A negative result from BinarySearch means not found.
            if (n > -1)
            {
                return this[n];
            }
            else
            {
                // Throws on request only; otherwise returns null.
                if (throwException) throw new NullSettingException(no, "AnbunMapEntity");
                return null;
            }
        }
        #endregion
    }
}
