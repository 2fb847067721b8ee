using System;
using VALRIVIA.Framework;
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 室外機群個別に計算した係数合計値エンティティクラス
	/// </summary>
	public class AnbunTotalEntity : BasicEntity, IComparable, IComparable<AnbunTotalEntity>
	{
		#region インスタンス変数

		/// <summary> ローカルサーバNo </summary>
		private int _localServerNo;
		/// <summary> インターフェイスNo </summary>
		private int _interfaceNo;
		/// <summary> 系統番号 </summary>
		private int _lineAddress;
		/// <summary> 係数合計値 </summary>
		private float _anbunTotal;
		#endregion

		#region プロパティ
		/// <summary>ローカルサーバNoを取得または設定します。</summary>
		[Debuggable(true, "ローカルサーバNo")]
		public int LocalServerNo
		{
			get { return _localServerNo; }
			set { _localServerNo = value; }
		}
		/// <summary>インターフェイスNoを取得または設定します。</summary>
		[Debuggable(true, "インターフェイスNo")]
		public int InterfaceNo
		{
			get { return _interfaceNo; }
			set { _interfaceNo = value; }
		}
		/// <summary>系統番号を取得または設定します。</summary>
		[Debuggable(true, "系統番号")]
		public int LineAddress
		{
			get { return _lineAddress; }
			set { _lineAddress = value; }
		}
		/// <summary>係数合計値を取得または設定します。</summary>
		[Debuggable(true, "係数合計値")]
		public float AnbunTotal
		{
			get { return _anbunTotal; }
			set { _anbunTotal = value; }
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AnbunTotalEntity()
			: this(0, 0, 0)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="localServerNo">ローカルサーバNo</param>
		/// <param name="interfaceNo">インターフェイスNo</param>
		/// <param name="lineAddress">系統番号</param>
		public AnbunTotalEntity(int localServerNo, int interfaceNo, int lineAddress)
		{
			_localServerNo = localServerNo;
			_interfaceNo = interfaceNo;
			_lineAddress = lineAddress;
			_anbunTotal = 0;
		}

		#region IComparableメンバー

		/// <summary>
		/// 指定した室外機群個別に計算した係数合計値エンティティのソート順序を表す
		/// 32 ビット符号付き整数を返す
		/// </summary>
		/// <param name="obj">比較対象の室外機群個別に計算した係数合計値エンティティ</param>
		/// <returns>負の整数： 比較対象の方が小さい
		/// 0： 等しい場合
		/// 正の整数： 比較対象の方が大きい</returns>
		/// <exception cref="System.ArgumentNullException">引数がnullの場合</exception>
		/// <exception cref="System.ArgumentException">引数が正しい型でない場合</exception>
		public int CompareTo(object obj)
		{
			// A null argument also fails the type check here, so it throws ArgumentException, not
			// ArgumentNullException.
			if (!(obj is AnbunTotalEntity)) throw new ArgumentException("obj");
			return this.CompareTo((AnbunTotalEntity)obj);
		}

		#endregion

		#region IComparable<AnbunTotalEntity>メンバー

		/// <summary>
		/// 指定した室外機群個別に計算した係数合計値エンティティのソート順序を表す
		/// 32 ビット符号付き整数を返す
		/// </summary>
		/// <param name="other">比較対象の室外機群個別に計算した係数合計値エンティティ</param>
		/// <returns>負の整数： 比較対象の方が小さい
		/// 0： 等しい場合
		/// 正の整数： 比較対象の方が大きい</returns>
		public int CompareTo(AnbunTotalEntity other)
		{
			// The ordering is by local server, then interface, then line address; it must match
			// the key used by AnbunTotalCollection searches. AnbunTotal is not part of the key.
			if (other == null) throw new ArgumentNullException("other");
			//ローカルサーバNoで比較
			int ret = this.LocalServerNo.CompareTo(other.LocalServerNo);
			if (ret != 0) return ret;

			//インターフェイスNoで比較
			ret = this.InterfaceNo.CompareTo(other.InterfaceNo);
			if (ret != 0) return ret;

			//系統番号で比較
			return this.LineAddress.CompareTo(other.LineAddress);
		}

		#endregion
	}
}
