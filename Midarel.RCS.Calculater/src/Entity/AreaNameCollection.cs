using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// エリア名称コレクションクラス
    /// </summary>
    public class AreaNameCollection : VALRIVIA.Framework.Collections.GenericCollection<AreaNameEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するAreaNameEntityを返します。
        /// </summary>
        /// <param name="no">
        /// エリアNo
        /// </param>
        /// <returns>
        /// 識別Noに一致するAreaNameEntity
        /// </returns>
        public AreaNameEntity GetEntity(Int32 no)
        {
            // Returns null when the area number is absent.
            return GetEntity(no, false);
        }

        /// <summary>
        /// 識別Noに一致するAreaNameEntityを返します。
        /// </summary>
        /// <param name="no">
        /// エリアNo
        /// </param>
        /// <param name="throwException">
        /// 設定に誤りがある場合に例外を送出するかどうか
        /// </param>
        /// <returns>
        /// 識別Noに一致するAreaNameEntity
        /// </returns>
        public AreaNameEntity GetEntity(Int32 no, Boolean throwException)
        {
            // The list must be sorted ascending by No; otherwise BinarySearch can miss an entry
            // that is present.
            Int32 n = this.BinarySearch(new AreaNameEntity(no));

            // A negative result from BinarySearch means not found.
            if (n > -1)
            {
                return this[n];
            }
            else
            {
                // Throws NullSettingException on request; otherwise returns null.
                if (throwException) throw new NullSettingException(no, "AreaNameEntity");
                return null;
            }
        }
        #endregion
    }
}
