using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 電力計マップコレクションクラス
    /// </summary>
    public class WhmMapCollection : VALRIVIA.Framework.Collections.GenericCollection<WhmMapEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するWhmMapEntityを返します。
        /// </summary>
        /// <param name="no">
        /// 電力計Noキー
        /// </param>
        /// <returns>
        /// 識別Noに一致するWhmMapEntity
        /// </returns>
        public WhmMapEntity GetEntity(Int32 no)
        {
            // Returns null when the key is absent.
            return GetEntity(no, false);
        }

        /// <summary>
        /// 識別Noに一致するWhmMapEntityを返します。
        /// </summary>
        /// <param name="no">
        /// 電力計Noキー
        /// </param>
        /// <param name="throwException">
        /// 設定に誤りがある場合に例外を送出するかどうか
        /// </param>
        /// <returns>
        /// 識別Noに一致するWhmMapEntity
        /// </returns>
        public WhmMapEntity GetEntity(Int32 no, Boolean throwException)
        {
            // BinarySearch requires the list sorted ascending by No, the field CompareTo uses.
            Int32 n = this.BinarySearch(new WhmMapEntity(no));

            // A negative result means not found.
            if (n > -1)
            {
                return this[n];
            }
            else
            {
                // Throws only on request; otherwise returns null.
                if (throwException) throw new NullSettingException(no, "WhmMapEntity");
                return null;
            }
        }
        #endregion
    }
}
