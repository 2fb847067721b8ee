/*
 * Holds SumAnbunMetorEntity items and finds one by meter number. GetEntity binary-searches with a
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
	public class SumAnbunMetorCollection : VALRIVIA.Framework.Collections.GenericCollection<SumAnbunMetorEntity>
	{
		#region SumAnbunMetorEntityの取得
		/// <summary>
		/// 電力量計番号から、エンティティを取得します。
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public SumAnbunMetorEntity GetEntity(int no)
		{ return this.GetEntity(no, false); }

		/// <summary>
		/// 電力量計番号から、エンティティを取得します。
		/// </summary>
		/// <param name="no"></param>
		/// <param name="throwException"></param>
		/// <returns></returns>
		public SumAnbunMetorEntity GetEntity(int no, bool throwException)
		{
			int pos = this.BinarySearch(new SumAnbunMetorEntity(no));

			// The one-argument overload passes false, so a missing meter yields null.
			if (pos > -1) 
				return this[pos];
			else if (throwException)
				throw new NullSettingException(no, "SumAnbunMetorEntity");
			else
				return null;
		}
		#endregion
	}


}
