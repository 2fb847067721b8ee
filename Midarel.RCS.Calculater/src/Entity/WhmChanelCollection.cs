using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 電力計CHマップコレクションクラス
    /// </summary>
    public class WhmChanelCollection : VALRIVIA.Framework.Collections.GenericCollection<WhmChanelEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するWhmChanelEntityを返します。
        /// </summary>
        /// <param name="no">
        /// 電力計Noリストに記載しているNo
        /// </param>
        /// <returns>
        /// 識別Noに一致するWhmChanelEntity
        /// </returns>
        public WhmChanelEntity GetEntity(Int32 no)
        {
            // Returns null when no entry has this meter number.
            return GetEntity(no, false);
        }

        /// <summary>
        /// 識別Noに一致するWhmChanelEntityを返します。
        /// </summary>
        /// <param name="no">
        /// 電力計Noリストに記載しているNo
        /// </param>
        /// <param name="throwException">
        /// 設定に誤りがある場合に例外を送出するかどうか
        /// </param>
        /// <returns>
        /// 識別Noに一致するWhmChanelEntity
        /// </returns>
        public WhmChanelEntity GetEntity(Int32 no, Boolean throwException)
        {
            // The probe sets MetorNo, which is the field CompareTo uses. The list must be sorted
            // ascending by MetorNo for the search to work.
            Int32 n = this.BinarySearch(new WhmChanelEntity(no));

            // A negative result means not found.
            if (n > -1)
            {
                return this[n];
            }
            else
            {
                // Throws only on request; otherwise returns null.
                if (throwException) throw new NullSettingException(no, "WhmChanelEntity");
                return null;
            }
        }
        #endregion
    }
}
