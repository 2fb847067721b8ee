/*
 * Finds an OutCrankHeaterEntity by HeaterNo through binary search. When the number is absent it
 * returns null or throws NullSettingException, depending on the flag; the one-argument overload
 * returns null.
 */
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity{
	public class OutCrankHeaterCollection : GenericCollection<OutCrankHeaterEntity> {

		/// <summary>
		/// OutCrankHeaterCollectionから、指定キーのOutCrankHeaterEntityを取得します
		/// </summary>
		/// <param name="no">取得するOutCrankHeaterEntityのHeaterNo</param>
		public OutCrankHeaterEntity GetEntity(int no) {
			return this.GetEntity(no,false);
		}

		/// <summary>
		/// OutCrankHeaterCollectionから、指定キーのOutCrankHeaterEntityを取得します
		/// </summary>
		/// <param name="no">取得するOutCrankHeaterEntityのHeaterNo</param>
		/// <param name="throwException">true:見つからないときにNullSettingExceptionをスローする  false:見つからないときにnullを返す</param>
		public OutCrankHeaterEntity GetEntity(int no, bool throwException) {
			// The probe carries only HeaterNo, which is the sole comparison key, so the stored No
			// field does not affect matching.
			int index = BinarySearch(new OutCrankHeaterEntity(no));
			if (index > -1) {
				return (OutCrankHeaterEntity)this[index];
			}else{
				if(throwException)
					throw new NullSettingException(no,"OutCrankHeaterEntity");
				else
					return null;
			}
		}
	}
}
