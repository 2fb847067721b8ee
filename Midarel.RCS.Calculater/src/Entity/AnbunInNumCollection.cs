using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 室内機分の内訳Noコレクションクラス
    /// </summary>
    public class AnbunInNumCollection : VALRIVIA.Framework.Collections.GenericCollection<AnbunInNumEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するAnbunInNumEntityを返します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        /// <returns>
        /// 識別Noに一致するAnbunInNumEntity
        /// </returns>
        public AnbunInNumEntity GetEntity(Int32 no)
        {
            // Returns null, not an exception, when the number is not found.
            return GetEntity(no, false);
        }

        /// <summary>
        /// 識別Noに一致するAnbunInNumEntityを返します。
        /// </summary>
        /// <param name="no">
        /// index
        /// </param>
        /// <param name="throwException">
        /// 設定に誤りがある場合に例外を送出するかどうか
        /// </param>
        /// <returns>
        /// 識別Noに一致するAnbunInNumEntity
        /// </returns>
        public AnbunInNumEntity GetEntity(Int32 no, Boolean throwException)
        {
            // The search probe carries only the number. The list must be sorted ascending by No,
            // or a present entry can be missed.
            Int32 n = this.BinarySearch(new AnbunInNumEntity(no));

            // BinarySearch gives a negative value when nothing matches; index zero counts as
            // found.
            if (n > -1)
            {
                return this[n];
            }
            else
            {
                // Raises NullSettingException only on request; otherwise returns null.
                if (throwException) throw new NullSettingException(no, "AnbunInNumEntity");
                return null;
            }
        }
        #endregion
    }
}
