using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 室内機分の内訳定格出力コレクションクラス
    /// </summary>
    public class AnbunInRatedCollection : VALRIVIA.Framework.Collections.GenericCollection<AnbunInRatedEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するAnbunInRatedEntityを返します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        /// <returns>
        /// 識別Noに一致するAnbunInRatedEntity
        /// </returns>
        public AnbunInRatedEntity GetEntity(Int32 no)
        {
            // Returns null when the index is absent.
            return GetEntity(no, false);
        }

        /// <summary>
        /// 識別Noに一致するAnbunInRatedEntityを返します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        /// <param name="throwException">
        /// 設定に誤りがある場合に例外を送出するかどうか
        /// </param>
        /// <returns>
        /// 識別Noに一致するAnbunInRatedEntity
        /// </returns>
        public AnbunInRatedEntity GetEntity(Int32 no, Boolean throwException)
        {
            // BinarySearch needs the collection sorted ascending by No; otherwise an entry that is
            // present may not be found.
            Int32 n = this.BinarySearch(new AnbunInRatedEntity(no));

            // A negative result means not found.
            if (n > -1)
            {
                return this[n];
            }
            else
            {
                // Throws only when throwException is true; otherwise returns null.
                if (throwException) throw new NullSettingException(no, "AnbunInRatedEntity");
                return null;
            }
        }
        #endregion
    }
}
