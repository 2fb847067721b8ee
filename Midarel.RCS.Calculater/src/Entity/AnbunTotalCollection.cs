using System;

using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 室外機群個別に計算した係数合計値集計クラス
	/// </summary>
	public class AnbunTotalCollection : GenericCollection<AnbunTotalEntity>
	{
		/// <summary>
		/// 指定したGC0に対応する減じる室外機群個別に計算した係数合計値を返す
		/// </summary>
		/// <param name="localServerNo">ローカルサーバNo</param>
		/// <param name="interfaceNo">インターフェイスNo</param>
		/// <param name="lineAddress">系統番号</param>
		/// <returns>アドレスに対応する室外機群個別に計算した係数合計値</returns>
		/// <remarks>
		/// ローカルサーバNo, インターフェイスNo, 系統番号で検索する
		/// 存在しない場合は-1を返す
		/// </remarks>
		public float GetAnbunTotal(int localServerNo, int interfaceNo, int lineAddress)
		{
			// BinarySearch only works if the collection is kept sorted by server, interface and
			// line; SetAnbunTotal re-sorts after each insert to keep it that way.
			int index = this.BinarySearch(new AnbunTotalEntity(localServerNo, interfaceNo, lineAddress));
			if (index > -1)
			{
				return this[index].AnbunTotal;
			}

			// -1 means no entry was found, so it cannot be told apart from a real total of -1.
			return -1f;
		}

		/// <summary>
		/// 指定したGC0の室外機群個別に計算した係数合計値を設定する
		/// </summary>
		/// <param name="localServerNo">ローカルサーバNo</param>
		/// <param name="interfaceNo">インターフェイスNo</param>
		/// <param name="lineAddress">系統番号</param>
		/// <param name="anbunSum">室外機群個別に計算した係数合計値</param>
		/// <remarks>
		/// ローカルサーバNo, インターフェイスNo, 系統番号で検索する
		/// 存在する場合は値を加算している点に注意！
		/// </remarks>
		public void SetAnbunTotal(int localServerNo, int interfaceNo, int lineAddress, float anbunSum)
		{
			int index = this.BinarySearch(new AnbunTotalEntity(localServerNo, interfaceNo, lineAddress));
			if (index > -1)
			{
				// An existing entry is added to, not replaced; calling this twice with 2.5 for the
				// same key leaves a total of 5.0.
				this[index].AnbunTotal += anbunSum;
			}
			else
			{
				AnbunTotalEntity entity = new AnbunTotalEntity(localServerNo, interfaceNo, lineAddress);
				entity.AnbunTotal = anbunSum;
				this.Add(entity);
				// Sorting after every insert keeps the BinarySearch above valid.
				this.Sort();
			}
		}
	}
}
