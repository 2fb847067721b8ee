using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// テナント内訳Noコレクションクラス
    /// </summary>
    public class AnbunNameCollection : VALRIVIA.Framework.Collections.GenericCollection<AnbunNameEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するAnbunNameEntityを返します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        /// <returns>
        /// 識別Noに一致するAnbunNameEntity
        /// </returns>
        public AnbunNameEntity GetEntity(Int32 no)
        {
            // Returns null when no entry has this index.
            return GetEntity(no, false);
        }

        /// <summary>
        /// 識別Noに一致するAnbunNameEntityを返します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        /// <param name="throwException">
        /// 設定に誤りがある場合に例外を送出するかどうか
        /// </param>
        /// <returns>
        /// 識別Noに一致するAnbunNameEntity
        /// </returns>
        public AnbunNameEntity GetEntity(Int32 no, Boolean throwException)
        {
            // BinarySearch finds entries only in a list sorted ascending by No.
            Int32 n = this.BinarySearch(new AnbunNameEntity(no));

            // A negative value means not found; index zero is a hit.
            if (n > -1)
            {
                return this[n];
            }
            else
            {
                // Throws only when asked; otherwise returns null.
                if (throwException) throw new NullSettingException(no, "AnbunNameEntity");
                return null;
            }
        }
        #endregion
    }
}
