using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 空調機GC0紐付けエンティティクラス
	/// </summary>
	public class AcGroupEntity : IDefinition, IComparable, IComparable<AcGroupEntity>
	{
		#region インスタンス変数

		#region IDefinitionメンバー

		/// <summary> 空調機No </summary>
		private int _no;
		/// <summary> ローカルサーバNo </summary>
		private int _localServerNo;
		/// <summary> インターフェイスNo </summary>
		private int _interfaceNo;
		/// <summary> 系統番号 </summary>
		private int _lineAddress;
		/// <summary> 室内機番号 </summary>
		private int _indoorNo;
		/// <summary> ユニットタイプ </summary>
		private int _unitType;
		/// <summary> 室外機番号 </summary>
		private int _outdoorNo;
		/// <summary> 親（主機１＝０、主機２＝１、子機＝２）</summary>
		private int _parent;
		/// <summary> テナントNo </summary>
		private int _tenantNo;
		#endregion

		#endregion

		#region プロパティ


		/// <summary>空調機Noを取得または設定します。</summary>
		public int No
		{
			get { return _no; }
			set { _no = value; }
		}

		/// <summary>ローカルサーバNoを取得または設定します。</summary>
		public int LocalServerNo
		{
			get { return _localServerNo; }
			set { _localServerNo = value; }
		}

		/// <summary>インターフェイスNoを取得または設定します。</summary>
		public int InterfaceNo
		{
			get { return _interfaceNo; }
			set { _interfaceNo = value; }
		}

		/// <summary>系統番号を取得または設定します。</summary>
		public int LineAddress
		{
			get { return _lineAddress; }
			set { _lineAddress = value; }
		}

		/// <summary>室内機番号を取得または設定します。</summary>
		public int IndoorNo
		{
			get { return _indoorNo; }
			set { _indoorNo = value; }
		}

		/// <summary>ユニットタイプを取得または設定します。</summary>
		public int UnitType
		{
			get { return _unitType; }
			set { _unitType = value; }
		}

		/// <summary>室外機番号を取得または設定します。</summary>
		public int OutdoorNo
		{
			get { return _outdoorNo; }
			set { _outdoorNo = value; }
		}

		/// <summary>親（主機１＝０、主機２＝１、子機＝２）を取得または設定します。</summary>
		public int Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}

		/// <summary>テナントNoを取得または設定します。</summary>
		public int TenantNo
		{
			get { return _tenantNo; }
			set { _tenantNo = value; }
		}

		#endregion

		#region ◆コンストラクタ◆

		public AcGroupEntity()
			: this(0)
		{ }

		/// <summary>
		/// Every field other than No stays 0, so an instance made this way is only a search key.
		/// </summary>
		public AcGroupEntity(Int32 no)
		{
			_no = no;
		}

		#endregion

		#region IComparable メンバー

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		public int CompareTo(object obj)
		{
			// A null argument fails the type check and throws ArgumentException.
			if (!(obj is AcGroupEntity)) throw new ArgumentException("obj");
			return CompareTo((AcGroupEntity)obj);
		}

		#endregion

		#region IComparable<AcGroupEntity> メンバー

		public int CompareTo(AcGroupEntity other)
		{
			if (other == null) throw new ArgumentNullException("other");
			// Only No is compared, so two units with the same number but different lines count as
			// equal.
			return this.No.CompareTo(other.No);
		}

		#endregion
	}
}
