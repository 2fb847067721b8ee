/*
 * Holds OutCrankRatioEntity items, finds one by No through binary search, and can total all the
 * ratios into a new entity.
 */
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity{
	public class OutCrankRatioCollection : GenericCollection<OutCrankRatioEntity> {

		/// <summary>
		/// OutCrankRatioCollectionから、指定キーのOutCrankRatioEntityを取得します
		/// </summary>
		/// <param name="no">取得するOutCrankRatioEntityのNo</param>
		public OutCrankRatioEntity GetEntity(int no) {
			return this.GetEntity(no,false);
		}

		/// <summary>
		/// OutCrankRatioCollectionから、指定キーのOutCrankRatioEntityを取得します
		/// </summary>
		/// <param name="no">取得するOutCrankRatioEntityのNo</param>
		/// <param name="throwException">true:見つからないときにNullSettingExceptionをスローする  false:見つからないときにnullを返す</param>
		public OutCrankRatioEntity GetEntity(int no, bool throwException) {
			// No is the only comparison key. A negative index means the entry is absent, which
			// gives null or NullSettingException depending on the flag.
			int index = BinarySearch(new OutCrankRatioEntity(no));
			if (index > -1) {
				return (OutCrankRatioEntity)this[index];
			}else{
				if(throwException)
					throw new NullSettingException(no,"OutCrankRatioEntity");
				else
					return null;
			}
		}

        /// <summary>
        /// 比率の総和を返す
        /// </summary>
        public OutCrankRatioEntity GetSumRatio() {
            // The result is a fresh entity with No 0, so the members are not changed. An empty
            // collection gives 0 for all three sums.
            OutCrankRatioEntity entity = new OutCrankRatioEntity();
            OutCrankRatioEntity wkEntity;

            foreach (object o in this) {
                wkEntity = (OutCrankRatioEntity)o;
                entity.RatioInTime += wkEntity.RatioInTime;
                entity.RatioOutTime += wkEntity.RatioOutTime;
                // Example: entries with totals 0.25 and 0.5 give a RatioTotal of 0.75. Each of the
                // three sums is built independently of the others.
                entity.RatioTotal += wkEntity.RatioTotal;
            }
            return entity;
        }
    }
}
