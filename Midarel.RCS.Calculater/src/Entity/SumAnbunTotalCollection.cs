/*
 * Holds SumAnbunTotalEntity items and finds one by meter number. GetEntity binary-searches with a
 * probe built from that number, so items must stay sorted by MetorNo; a miss returns null, or
 * throws NullSettingException when requested.
 */
using System;
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// RcsDbと同期したエンティティのコレクションを保持するクラスです。
	/// </summary>
	public class SumAnbunTotalCollection : VALRIVIA.Framework.Collections.GenericCollection<SumAnbunTotalEntity>
	{
		#region SumAnbunTotalEntityの取得
		/// <summary>
		/// 電力量計番号から、エンティティを取得します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public SumAnbunTotalEntity GetEntity(int no)
		{ return this.GetEntity(no, false); }

		/// <summary>
		/// 電力量計番号から、エンティティを取得します。
		/// </summary>
		/// <param name="no"></param>
		/// <param name="throwException"></param>
		/// <returns></returns>
		public SumAnbunTotalEntity GetEntity(int no, bool throwException)
		{
			int pos = this.BinarySearch(new SumAnbunTotalEntity(no));

			// A negative position means no match; the one-argument overload passes false and gets
			// null.
			if (pos > -1) 
				return this[pos];
			else if (throwException)
				throw new NullSettingException(no, "SumAnbunTotalEntity");
			else
				return null;
		}
		#endregion

	}
}
