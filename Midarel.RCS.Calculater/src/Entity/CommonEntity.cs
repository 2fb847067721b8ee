using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 共通エンティティクラス
	/// 集計処理で使用する項目をリストで保持する形をとる
	/// ex) 統計１のエンティティ・統計２のエンティティ
	/// </summary>
	public class CommonEntity : IComparable
	{
		#region インスタンス変数

		/// <summary> 順番 </summary>
		private int _no;
		/// <summary>
		/// Items must stay sorted by number for GetData's BinarySearch to find them; Read adds them
		/// in increasing order.
		/// </summary>
		private CommonDataCollection _items = new CommonDataCollection();

		#endregion

		#region プロパティ


		/// <summary>順番を取得または設定します。</summary>
		public int No
		{
			get { return _no; }
			set { _no = value; }
		}

		/// <summary>項目データを取得または設定します。</summary>
		public CommonDataCollection Items
		{
			get { return _items; }
			set { _items = value; }
		}

		#endregion

		/// <summary>
		/// 指定した番号のデータを返す
		/// </summary>
		/// <param name="no">番号</param>
		/// <returns></returns>
		public string GetData(int no)
		{
			int index = this.Items.BinarySearch(new CommonDataEntity(no));
			if (index > -1)
			{
				return this.Items[index].Data;
			}
			// null means there is no column with that number.
			return null;
		}

		#region IComparableメンバー

		/// <summary>
		/// 指定したオブジェクトのソート順序を表す32 ビット符号付き整数を返す。
		/// </summary>
		/// <param name="obj">比較対象オブジェクト</param>
		/// <returns>負の整数 : 比較対象の方が小さい場合
		/// 0 : 等しい場合
		/// 正の整数 : 比較対象の方が大きい場合</returns>
		public int CompareTo(Object obj)
		{
			// Ordering is by row number only.
			return _no.CompareTo(((CommonEntity)obj).No);
		}

		#endregion
	}
}
