/*
 * Finds an OutCrankMetorEntity by MetorNo through binary search. A missing number gives null or,
 * when requested, NullSettingException; the one-argument overload always gives null.
 */
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity{
	public class OutCrankMetorCollection : GenericCollection<OutCrankMetorEntity> {

		/// <summary>
		/// OutCrankMetorCollectionから、指定キーのOutCrankMetorEntityを取得します
		/// </summary>
		/// <param name="no">取得するOutCrankMetorEntityのMetorNo</param>
		public OutCrankMetorEntity GetEntity(int no) {
			return this.GetEntity(no,false);
		}

		/// <summary>
		/// OutCrankMetorCollectionから、指定キーのOutCrankMetorEntityを取得します
		/// </summary>
		/// <param name="no">取得するOutCrankMetorEntityのMetorNo</param>
		/// <param name="throwException">true:見つからないときにNullSettingExceptionをスローする  false:見つからないときにnullを返す</param>
		public OutCrankMetorEntity GetEntity(int no, bool throwException) {
			// MetorNo is the only comparison key, so a probe holding just the number matches the
			// stored entry.
			int index = BinarySearch(new OutCrankMetorEntity(no));
			if (index > -1) {
				return (OutCrankMetorEntity)this[index];
			}else{
				if(throwException)
					throw new NullSettingException(no,"OutCrankMetorEntity");
				else
					return null;
			}
		}
    }
}
