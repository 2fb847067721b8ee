/*
 * Finds the MonthlyResultEntity whose MonthlyDate equals the given DateTime by binary search, and
 * returns null when none matches. The full date and time are compared, so the probe's day must
 * match the stored one and not only its month.
 */
using System;
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity{
	public class MonthlyResultCollection : GenericCollection<MonthlyResultEntity> {
        #region GetEntityメソッド
        /// <summary>
        /// MonthlyResultCollectionから、指定キーのMonthlyResultEntityを取得します
        /// </summary>
        /// <param name="monthlyDate">月間集計年月(日付はダミー)</param>
        public MonthlyResultEntity GetEntity(DateTime monthlyDate){
            int index = BinarySearch(new MonthlyResultEntity(monthlyDate));
            if (index > -1) {
                return (MonthlyResultEntity)this[index];
            }else{
                return null;
            }
        }
        #endregion GetEntityメソッド
    }
}
