using System;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// ACNo名称コレクションクラス
    /// </summary>
    public class AcNameCollection : VALRIVIA.Framework.Collections.GenericCollection<AcNameEntity>
    {
        #region メソッド(公開)
        /// <summary>
        /// 識別Noに一致するAcNameEntityを返します。
        /// </summary>
        /// <param name="no">
        /// ACNo
        /// </param>
        /// <returns>
        /// 識別Noに一致するAcNameEntity
        /// </returns>
        public AcNameEntity GetEntity(Int32 no)
        {
            // Returns null rather than throwing when no entry has this number.
            return GetEntity(no, false);
        }

        /// <summary>
        /// 識別Noに一致するAcNameEntityを返します。
        /// </summary>
        /// <param name="no">
        /// ACNo
        /// </param>
        /// <param name="throwException">
        /// 設定に誤りがある場合に例外を送出するかどうか
        /// </param>
        /// <returns>
        /// 識別Noに一致するAcNameEntity
        /// </returns>
        public AcNameEntity GetEntity(Int32 no, Boolean throwException)
        {
            // BinarySearch finds entries only if the collection is already sorted by No in
            // ascending order; an unsorted list can miss an entry that is present. With duplicate
            // numbers, any one of them may be returned.
            Int32 n = this.BinarySearch(new AcNameEntity(no));

            // A negative result means not found, so zero is a valid index.
            if (n > -1)
            {
                return this[n];
            }
            else
            {
                // Throws only when the caller asks for it; otherwise a missing number gives null
                // and the caller must check for it.
                if (throwException) throw new NullSettingException(no, "AcNameEntity");
                return null;
            }
        }
        #endregion
    }
}
