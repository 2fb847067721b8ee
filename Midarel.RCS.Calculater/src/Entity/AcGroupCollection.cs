using System;

using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 空調機GC0紐付けのコレクションクラス
	/// </summary>
	public class AcGroupCollection : GenericCollection<AcGroupEntity>
	{
		/// <summary>
		/// 指定した空調機Noと対応するエンティティを返す。
		/// 存在しない場合はnullを返す
		/// </summary>
		/// <param name="no">空調機No</param>
		/// <returns></returns>
		public AcGroupEntity GetEntity(Int32 no)
		{
			return this.GetEntity(no, false);
		}

		/// <summary>
		/// 指定した空調機Noと対応するエンティティを返す
		/// throwExceptionがfalseの場合は、存在しない場合nullを返す
		/// </summary>
		/// <param name="no">空調機No</param>
		/// <param name="throwException">例外を行う場合はTrue</param>
		/// <returns></returns>
		/// <exception cref="Midarel.RCS.Commons.NullSettingException">計算設定がNULLの場合</exception>
		/// <remarks>
		/// 検索を高速に行う為に、BinarySearchを使用している</remarks>
		public AcGroupEntity GetEntity(Int32 no, bool throwException)
		{
			// Requires the collection to be sorted by air-conditioner number; an unsorted list can
			// make existing entries look missing.
			Int32 index = this.BinarySearch(new AcGroupEntity(no));

			if (index > -1)
			{
				return this[index];
			}
			else if (throwException)
			{
				//空調機GC0紐付けにデータが存在しない場合は例外を投げる
				throw new NullSettingException(no, "AcGroupEntity");
			}
			return null;
		}
	}
}
