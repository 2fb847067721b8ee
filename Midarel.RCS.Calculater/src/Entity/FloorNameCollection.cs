using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// フロア名称コレクションクラス
    /// </summary>
    public class FloorNameCollection : VALRIVIA.Framework.Collections.GenericCollection<FloorNameEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するFloorNameEntityを返します。
        /// </summary>
        /// <param name="no">
        /// フロアNo
        /// </param>
        /// <returns>
        /// 識別Noに一致するFloorNameEntity
        /// </returns>
        public FloorNameEntity GetEntity(Int32 no)
        {
            // Returns null when the floor number is absent.
            return GetEntity(no, false);
        }

        /// <summary>
        /// 識別Noに一致するFloorNameEntityを返します。
        /// </summary>
        /// <param name="no">
        /// フロアNo
        /// </param>
        /// <param name="throwException">
        /// 設定に誤りがある場合に例外を送出するかどうか
        /// </param>
        /// <returns>
        /// 識別Noに一致するFloorNameEntity
        /// </returns>
        public FloorNameEntity GetEntity(Int32 no, Boolean throwException)
        {
            // BinarySearch requires the list sorted ascending by No.
            Int32 n = this.BinarySearch(new FloorNameEntity(no));

            // A negative result means not found.
            if (n > -1)
            {
                return this[n];
            }
            else
            {
                // Throws only on request; otherwise returns null.
                if (throwException) throw new NullSettingException(no, "FloorNameEntity");
                return null;
            }
        }
        #endregion
    }
}
