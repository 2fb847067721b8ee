/*
 * Holds SumAnbunDataEntity items and finds one by No and tenant number. GetEntity binary-searches
 * with a probe built from the pair, so a lookup is reliable only while the items stay in
 * No-then-TenantNo order.
 */
using System;
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// RcsDbと同期したエンティティのコレクションを保持するクラスです。
	/// </summary>
	public class SumAnbunDataCollection : VALRIVIA.Framework.Collections.GenericCollection<SumAnbunDataEntity>
	{
		#region SumAnbunDataEntityの取得
		/// <summary>
		/// 集計単位と指定テナント番号から、エンティティを取得します。
		/// </summary>
		/// <param name="no"></param>
		/// <param name="tenantNo"></param>
		/// <returns></returns>
		public SumAnbunDataEntity GetEntity(int no, int tenantNo)
		{ return this.GetEntity(no, tenantNo, false); }

		/// <summary>
		/// 集計単位と指定テナント番号から、エンティティを取得します。
		/// </summary>
		/// <param name="no"></param>
		/// <param name="tenantNo"></param>
		/// <returns></returns>
		public SumAnbunDataEntity GetEntity(int no, int tenantNo, bool throwException)
		{
			int pos = this.BinarySearch(new SumAnbunDataEntity(no, tenantNo));

			// A negative position means no match. The two-argument overload passes false, so it
			// returns null instead of throwing NullSettingException.
			if (pos > -1) 
				return this[pos];
			else if (throwException)
				throw new NullSettingException(no, "SumAnbunDataEntity");
			else
				return null;
		}
		#endregion
	}


}
