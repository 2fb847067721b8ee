using System;

using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 空調機マッピングコレクション クラス
	/// </summary>
	public class AcMapCollection : GenericCollection<AcMapEntity>
	{
		/// <summary>
		/// 指定した空調機Noと対応するエンティティを返す。
		/// 存在しない場合はnullを返す
		/// </summary>
		/// <param name="no">空調機No</param>
		/// <returns></returns>
		public AcMapEntity GetEntity(Int32 no)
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
		public AcMapEntity GetEntity(Int32 no, bool throwException)
		{
			// BinarySearch needs the list sorted by air-conditioner number beforehand.
			Int32 index = this.BinarySearch(new AcMapEntity(no));

			if (index > -1)
			{
				return this[index];
			}
			else if (throwException)
			{
				//空調機マッピングにデータが存在しない場合は例外を投げる
				throw new NullSettingException(no, "AcMapEntity");
			}
			// Reached only when the number is missing and throwException is false.
			return null;
		}
	}
}
