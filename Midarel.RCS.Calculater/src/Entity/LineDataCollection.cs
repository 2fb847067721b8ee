using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity{
	/// <summary>
	/// Line records searched by binary search on the line number and the tenant number.
	/// </summary>
	public class LineDataCollection : GenericCollection<LineDataEntity> {
	
		/// <summary>
		/// LineDataCollectionから、指定キーのLineDataEntityを取得します
		/// </summary>
		/// <param name="no">取得するLineDataEntityのMachineNoまたはFJP</param>
		/// <param name="tenantNo">取得するLineDataEntityのTenantNo</param>
		public LineDataEntity GetEntity(int no, int tenantNo) {
			return this.GetEntity(no,tenantNo,false);
		}

		/// <summary>
		/// LineDataCollectionから、指定キーのLineDataEntityを取得します
		/// </summary>
		/// <param name="no">取得するLineDataEntityのMachineNoまたはFJP</param>
		/// <param name="tenantNo">取得するLineDataEntityのTenantNo</param>
		/// <param name="throwException">true:見つからないときにNullSettingExceptionをスローする  false:見つからないときにnullを返す</param>
		public LineDataEntity GetEntity(int no, int tenantNo, bool throwException) {
			// LineDataEntity.CompareTo compares No and then TenantNo, so the entry of the given
			// tenant is found.
			int index = BinarySearch(new LineDataEntity(no,tenantNo));
			if (index > -1) {
				return (LineDataEntity)this[index];
			}else{
				if(throwException)
					throw new NullSettingException(no,"LineDataEntity");
				else
					return null;
			}
		}
	
	}
}
