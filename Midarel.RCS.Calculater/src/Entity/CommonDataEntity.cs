using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 共通エンティティ
	/// </summary>
	public class CommonDataEntity : IComparable
	{
		#region インスタンス変数

		/// <summary> 番号 </summary>
		private int _no;
		/// <summary> 値 </summary>
		private string _data;
		#endregion

		#region プロパティ

		/// <summary>番号を取得または設定します。</summary>
		public int No
		{
			get { return _no; }
			set { _no = value; }
		}

		/// <summary>値を取得または設定します。</summary>
		public string Data
		{
			get { return _data; }
			set { _data = value; }
		}

		#endregion

		#region ◆コンストラクタ◆
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommonDataEntity() : this(0, string.Empty)
		{ }

		/// <summary>
		/// Used as a search key; only the number takes part in comparison.
		/// </summary>
		public CommonDataEntity(int no) : this(no, string.Empty)
		{ }

		public CommonDataEntity(int no, string data)
		{
			_no = no;
			_data = data;
		}
		#endregion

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
			// A null or non-CommonDataEntity argument throws from the cast; ordering is by the
			// column number alone.
			return _no.CompareTo(((CommonDataEntity)obj).No);
		}

		#endregion
	}
}
