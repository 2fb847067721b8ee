using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// テナント名称コレクションクラス
    /// </summary>
    public class TenantNameCollection : VALRIVIA.Framework.Collections.GenericCollection<TenantNameEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するTenantNameEntityを返します。
        /// </summary>
        /// <param name="no">
        /// テナントNo
        /// </param>
        /// <returns>
        /// 識別Noに一致するTenantNameEntity
        /// </returns>
        public TenantNameEntity GetEntity(Int32 no)
        {
            // Returns null when the tenant number is absent.
            return GetEntity(no, false);
        }

        /// <summary>
        /// 識別Noに一致するTenantNameEntityを返します。
        /// </summary>
        /// <param name="no">
        /// テナントNo
        /// </param>
        /// <param name="throwException">
        /// 設定に誤りがある場合に例外を送出するかどうか
        /// </param>
        /// <returns>
        /// 識別Noに一致するTenantNameEntity
        /// </returns>
        public TenantNameEntity GetEntity(Int32 no, Boolean throwException)
        {
            // BinarySearch requires the list sorted ascending by No.
            Int32 n = this.BinarySearch(new TenantNameEntity(no));

            // A negative result means not found.
            if (n > -1)
            {
                return this[n];
            }
            else
            {
                // Throws only on request; otherwise returns null.
                if (throwException) throw new NullSettingException(no, "TenantNameEntity");
                return null;
            }
        }
        #endregion
    }
}
