using System;
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// Lookups use BinarySearch, so the collection must be sorted by air-conditioner number before
	/// GetEntity is called.
	/// </summary>
	public class AcAnbunMapCollection : GenericCollection<AcAnbunMapEntity>
	{
		/// <summary>
		/// 指定した空調機Noと対応するエンティティを返す。
		/// 存在しない場合はnullを返す
		/// </summary>
		/// <param name="no">空調機No</param>
		/// <returns></returns>
		public AcAnbunMapEntity GetEntity(Int32 no)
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
		public AcAnbunMapEntity GetEntity(Int32 no, bool throwException)
		{
			// A missing number gives a negative index; without throwException the caller gets
			// null.
			Int32 index = this.BinarySearch(new AcAnbunMapEntity(no));

			if (index > -1)
			{
				return this[index];
			}
			else if (throwException)
			{
				//空調機テナントマッピング結果用テープルにデータが存在しない場合は例外を投げる
				throw new NullSettingException(no, "AcAnbunMapEntity");
			}
			return null;
		}
	}
}
