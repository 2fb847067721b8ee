using System;
using VALRIVIA.Framework.Collections;
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// RptEntityのCollectionクラス
	/// </summary>
	public class RptCollection : VALRIVIA.Framework.Collections.GenericCollection<RptEntity>
	{
		#region メンバー
		/// <summary>
		/// The date range and the meter-reading numbers are stored only. GetEntity does not filter
		/// by them.
		/// </summary>
		private DateTime _startDate;
		/// <summary>
		/// 開始日付を取得します。
		/// </summary>
		public DateTime StartDate { get { return _startDate; } set { _startDate = value; } }

		private DateTime _finalDate;
		/// <summary>
		/// 終了日付を取得します。
		/// </summary>
		public DateTime FinalDate { get { return _finalDate; } set { _finalDate = value; } }

		/// <summary>
		/// 検針年月の開始番号を取得・設定します。
		/// </summary>
		public int StartMeterReadingNo { get; set; }

		/// <summary>
		/// 検針年月の終了番号を取得・設定します。
		/// </summary>
		public int FinalMeterReadingNo { get; set; }
		#endregion

		#region RptEntityの取得
		/// <summary>
		/// 集計単位と指定テナント番号から、エンティティを取得します。
		/// </summary>
		/// <param name="no"></param>
		/// <param name="tenantNo"></param>
		/// <returns></returns>
		public RptEntity GetEntity(int no, int tenantNo)
			{ return this.GetEntity(no, tenantNo, false); }

		/// <summary>
		/// 集計単位から、エンティティを取得します。
		/// </summary>
		/// <param name="no">室内機グループ番号</param>
		/// <param name="tenantNo">テナント番号</param>
		/// <param name="throwException">設定情報が見つからなかった場合に、例外を発生するかどうか。</param>
		/// <returns>エンティティ。</returns>
		/// <exception cref="Midarel.RCS.Entity.NullSettingException">
		/// 設定情報が見つからなかった場合は、NullSettingException。
		/// ただし、Trueが設定された時だけ。
		/// </exception>
		public RptEntity GetEntity(int no, int tenantNo, bool throwException)
		{
			// The probe matches on No and TenantNo only, through RptEntity.CompareTo. Binary
			// search needs the list sorted in that same order. On an unsorted list, or one with
			// duplicate keys, the search may miss an entry or return any one of the matches.
			int pos = this.BinarySearch(new RptEntity(no, tenantNo));

			// A negative result means not found. NullSettingException carries only no, not
			// tenantNo.
			if (pos > -1) 
				return this[pos];
			else if (throwException)
				throw new NullSettingException(no, "RptEntity");
			else
				return null;
		}
		#endregion


	}



}
