using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// Mapping from an air-conditioner number to a tenant number; only No takes part in ordering.
	/// </summary>
	public class AcAnbunMapEntity : IDefinition, IComparable, IComparable<AcAnbunMapEntity>
	{
		#region インスタンス変数

		#region IDefinitionメンバー

		/// <summary> 空調機No </summary>
		private int _no;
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
		/// <summary>テナントNoを取得または設定します。</summary>
		public int TenantNo
		{
			get { return _tenantNo; }
			set { _tenantNo = value; }
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AcAnbunMapEntity() : this(0)
		{ }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AcAnbunMapEntity(Int32 no)
		{
			_no = no;
			// 0 stands for no tenant assigned yet.
			_tenantNo = 0;
		}

		#region IComparable メンバー

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		public int CompareTo(object obj)
		{
			// A null argument fails the type check and throws ArgumentException.
			if (!(obj is AcAnbunMapEntity)) throw new ArgumentException("obj");
			return CompareTo((AcAnbunMapEntity)obj);
		}

		#endregion

		#region IComparable<AcAnbunMapEntity> メンバー

		/// <summary>
		/// Equal numbers compare as equal, so with duplicates BinarySearch may return any one of
		/// them.
		/// </summary>
		public int CompareTo(AcAnbunMapEntity other)
		{
			if (other == null) throw new ArgumentNullException("other");
			return this.No.CompareTo(other.No);
		}

		#endregion
	}
}
