/*
 * Finds outdoor-unit meter map entries by key number with a predicate scan instead of the binary
 * search the other collections use. The entries order themselves by meter number, not by key. A
 * sorted search on the key would therefore not be reliable.
 */
using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 室外機電力計マップコレクションクラス
    /// </summary>
    public class WhmOutMapCollection : VALRIVIA.Framework.Collections.GenericCollection<WhmOutMapEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するWhmOutMapEntityを返します。
        /// </summary>
        /// <param name="no">
        /// 電力計Noキー
        /// </param>
        /// <returns>
        /// 識別Noに一致するWhmOutMapEntity
        /// </returns>
        public WhmOutMapEntity GetEntity(Int32 no)
        {
            return GetEntity(no, false);
        }
        public WhmOutMapEntity GetEntity(Int32 no, Boolean throwException)
        {
            WhmOutMapEntity entity = this.Find(delegate(WhmOutMapEntity w)
                { return w.No == no; });

            if (entity != null)
            {
                return entity;
            }
            else
            {
                // A missing key either throws or yields null, depending on the flag.
                if (throwException) throw new NullSettingException(no, "WhmOutMapEntity");
                return null;
            }
        }
        #endregion
    }
}
