/*
 * Wraps one IListDataSource record as a display row. Line, floor, tenant, area and unit names are
 * looked up through the display-division manager and cached on first use. Each total value is the
 * lunch-break value plus the other-hours value, and becomes null when either half is null or the
 * unit is excluded. Charges multiply energy by the unit price set for that time zone, then apply
 * the tax rate, and are rounded with the auxiliary currency unit.
 */
namespace Midarel.RCS.Models.Documents.Data
{
	using System;
	using System.Linq;
	using VALRIVIA.Framework.Util;
	using Midarel.RCS.Models.Def;
	using Midarel.RCS.Preferences;
	using TimeZone = Midarel.RCS.Preferences.TimeZone;

	/// <summary>表示上で使用される各データを表現します。</summary>
	public class ListItemData : IListItemData, IItemData, IOperationTimeDisplayable
	{
		private readonly SystemSetting systemSetting;
		private readonly IDisplayDivisionManager displayDivision;
		private readonly IListDataSource dataSource;
		/// <summary>
		/// The tenant number is copied once in the constructor, so the tenant and area lookups
		/// always use the value the data source had at that moment.
		/// </summary>
		private readonly int tenantNo;

		/// <summary>
		/// These fields start null and are filled the first time their properties are read.
		/// </summary>
		private NameDef lineDef;
		private NameDef floorDef;
		private NameDef tenantDef;
		private NameDef areaDef;
		private NameDef unitDef;

		/// <summary>初期化処理。</summary>
		/// <param name="systemSetting">システム設定。</param>
		/// <param name="displayDivision">表示部門グループ分けマネージャー。</param>
		/// <param name="dataSource">データソース。</param>
		public ListItemData(SystemSetting systemSetting, IDisplayDivisionManager displayDivision, IListDataSource dataSource)
		{
			this.systemSetting = systemSetting;
			this.displayDivision = displayDivision;
			this.dataSource = dataSource;
			this.tenantNo = dataSource.TenantNo;
		}

		/// <summary>室外機番号。</summary>
		public int No
		{
			get { return this.dataSource.AcNo; }
		}

		private NameDef LineDef
		{
			// The first read asks the manager for the definition keyed by the unit number; later
			// reads reuse the stored one.
			get { return this.lineDef ?? (this.lineDef = this.displayDivision.GetLineNameDef(this.No)); }
		}

		/// <summary>系統No。</summary>
		public int? LineNo
		{
			get { return this.LineDef.No; }
		}

		/// <summary>系統名。</summary>
		public string LineName
		{
			get { return this.LineDef.Name; }
		}

		private NameDef FloorDef
		{
			get { return this.floorDef ?? (this.floorDef = this.displayDivision.GetFloorNameDef(this.No)); }
		}

		/// <summary>フロアNo。</summary>
		public int? FloorNo
		{
			get { return this.FloorDef.No; }
		}

		/// <summary>フロア名。</summary>
		public string FloorName
		{
			get { return this.FloorDef.Name; }
		}

		private NameDef TenantDef
		{
			get { return this.tenantDef ?? (this.tenantDef = this.displayDivision.GetTenantNameDef(this.tenantNo)); }
		}

		/// <summary>テナントNo。</summary>
		public int? TenantNo
		{
			get { return this.TenantDef.No; }
		}

		/// <summary>テナント名。</summary>
		public string TenantName
		{
			get { return this.TenantDef.Name; }
		}

		private NameDef AreaDef
		{
			// Unlike the other name lookups, the area lookup is keyed by both the unit number and
			// the tenant number.
			get { return this.areaDef ?? (this.areaDef = this.displayDivision.GetAreaNameDef(this.No, this.tenantNo)); }
		}

		/// <summary>エリアNo。</summary>
		public int? AreaNo
		{
			get { return this.AreaDef.No; }
		}

		/// <summary>エリア名。</summary>
		public string AreaName
		{
			get { return this.AreaDef.Name; }
		}

		private NameDef UnitDef
		{
			get { return this.unitDef ?? (this.unitDef = this.displayDivision.GetUnitNameDef(this.No)); }
		}

		/// <summary>室外機集計Noです。</summary>
		public int? UnitNo
		{
			get { return this.UnitDef.No; }
		}

		/// <summary>室外機集計名です。</summary>
		public string UnitName
		{
			get { return this.UnitDef.Name; }
		}

		/// <summary>料金計算で用いる区分を取得します。</summary>
		public SummaryClassification Classification
		{
			// This is not cached, so the manager is asked again on every read.
			get { return this.displayDivision.GetClassification(this.tenantNo); }
		}

		/// <summary>トータルの使用時間。</summary>
		public TimeSpan OperationTimeRaw
		{
			// This sum is not subject to IsExcluded, so an excluded unit still reports its
			// operating time.
			get { return this.InTimeOperationTimeRaw + this.OutTimeOperationTimeRaw; }
		}

		/// <summary>トータルの使用時間。（代替表記）</summary>
		public string OperationTime
		{
			get { return this.GetFormattedTime(this.OperationTimeRaw, this.systemSetting.OperationTime.Format); }
		}

		/// <summary>トータルの電力量。</summary>
		public float? ElectricEnergy
		{
			get
			{
				// Exclusion is checked first. The result is null if either half is missing;
				// otherwise the halves are added, so 3.5 and 1.5 give 5.0.
				if(this.IsExcluded)
				{
					return null;
				}
				var inTime = this.InTimeElectricEnergy;
				var outTime = this.OutTimeElectricEnergy;
				if(!inTime.HasValue || !outTime.HasValue)
				{
					return null;
				}
				return inTime.GetValueOrDefault() + outTime.GetValueOrDefault();
			}
		}

		/// <summary>トータルの割使。</summary>
		public float? Ratio
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				var inTime = this.InTimeRatio;
				var outTime = this.OutTimeRatio;
				if(!inTime.HasValue || !outTime.HasValue)
				{
					return null;
				}
				return inTime.GetValueOrDefault() + outTime.GetValueOrDefault();
			}
		}

		/// <summary>室外機での計算方式を考慮したトータルのクランク値。</summary>
		public float OutCrankRatio
		{
			// The crank values come straight from the data source and ignore IsExcluded, unlike
			// energy and charge.
			get { return this.InTimeOutCrankRatio + this.OutTimeOutCrankRatio; }
		}

		/// <summary>トータルの料金。</summary>
		public float? ChargeAmount
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				var inTime = this.InTimeChargeAmount;
				var outTime = this.OutTimeChargeAmount;
				if(!inTime.HasValue || !outTime.HasValue)
				{
					return null;
				}
				return inTime.GetValueOrDefault() + outTime.GetValueOrDefault();
			}
		}

		/// <summary>トータルの税込み。</summary>
		public float? IncludingTax
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				var inTime = this.InTimeIncludingTax;
				var outTime = this.OutTimeIncludingTax;
				if(!inTime.HasValue || !outTime.HasValue)
				{
					return null;
				}
				return inTime.GetValueOrDefault() + outTime.GetValueOrDefault();
			}
		}

		/// <summary>昼休み時間帯の使用時間。</summary>
		public TimeSpan InTimeOperationTimeRaw
		{
			// The data source gives minutes; for example, 90 becomes a TimeSpan of 1:30.
			get { return TimeSpan.FromMinutes(this.dataSource.InTimeOperationTime); }
		}

		/// <summary>昼休み時間帯の使用時間。（代替表記）</summary>
		public string InTimeOperationTime
		{
			get { return this.GetFormattedTime(this.InTimeOperationTimeRaw, this.systemSetting.OperationTime.Format); }
		}

		/// <summary>昼休み時間帯の電力量。</summary>
		public float? InTimeElectricEnergy
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				return this.dataSource.InTimeElectricEnergy;
			}
		}

		/// <summary>昼休み時間帯の割使。</summary>
		public float? InTimeRatio
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				return this.dataSource.InTimeRatio;
			}
		}

		/// <summary>室外機での計算方式を考慮した昼休み時間帯のクランク値。</summary>
		public float InTimeOutCrankRatio
		{
			get { return this.dataSource.InTimeOutCrankRatio; }
		}

		/// <summary>昼休み時間帯の料金。</summary>
		public float? InTimeChargeAmount
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				// Energy times the InTime unit price, then rounded to the currency unit; null
				// energy gives null.
				return this.RoundCurrency(this.CalculateRawChargeAmount(TimeZone.InTime));
			}
		}

		/// <summary>昼休み時間帯の税込み。</summary>
		public float? InTimeIncludingTax
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				// Tax is applied to the unrounded charge and the result is rounded once, so energy
				// 10, unit price 25 and tax rate 10 give 250 × 1.1 = 275.
				var value = this.CalculateRawChargeAmount(TimeZone.InTime);
				var taxRate = this.CalculateTaxRate();
				return this.RoundCurrency(value * taxRate);
			}
		}

		/// <summary>昼休み時間帯以外の使用時間。</summary>
		public TimeSpan OutTimeOperationTimeRaw
		{
			get { return TimeSpan.FromMinutes(this.dataSource.OutTimeOperationTime); }
		}

		/// <summary>昼休み時間帯以外の使用時間。（代替表記）</summary>
		public string OutTimeOperationTime
		{
			get { return this.GetFormattedTime(this.OutTimeOperationTimeRaw, this.systemSetting.OperationTime.Format); }
		}

		/// <summary>昼休み時間帯以外の電力量。</summary>
		public float? OutTimeElectricEnergy
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				return this.dataSource.OutTimeElectricEnergy;
			}
		}

		/// <summary>昼休み時間帯以外の割使。</summary>
		public float? OutTimeRatio
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				return this.dataSource.OutTimeRatio;
			}
		}

		/// <summary>室外機での計算方式を考慮した昼休み時間帯以外のクランク値。</summary>
		public float OutTimeOutCrankRatio
		{
			get { return this.dataSource.OutTimeOutCrankRatio; }
		}

		/// <summary>昼休み時間帯以外の料金。</summary>
		public float? OutTimeChargeAmount
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				return this.RoundCurrency(this.CalculateRawChargeAmount(TimeZone.OutTime));
			}
		}

		/// <summary>昼休み時間帯以外の税込み。</summary>
		public float? OutTimeIncludingTax
		{
			get
			{
				if(this.IsExcluded)
				{
					return null;
				}
				var value = this.CalculateRawChargeAmount(TimeZone.OutTime);
				var taxRate = this.CalculateTaxRate();
				return this.RoundCurrency(value * taxRate);
			}
		}

		/// <summary>集計から除外するか判定する値。</summary>
		public bool IsExcluded
		{
			// This is asked of the manager on every read. Most nullable values below return null
			// when it is true.
			get { return this.displayDivision.IsExcludedUnit(this.No); }
		}

		/// <summary>匿名にするか判定する値。</summary>
		public bool IsAnonymity
		{
			get { return this.displayDivision.IsAnonymityUnit(this.No, this.tenantNo); }
		}

		/// <summary>室外機側での計算を有効にするか取得する。</summary>
		public bool AvailableOutCrank
		{
			get { return this.dataSource.AvailableOutCrank; }
		}

		/// <summary>使用時間集計の値（db_msunit::CalcFormula5 の置換）。</summary>
		public float PassDataOperationTime
		{
			get { return this.dataSource.PassDataOperationTime; }
		}

		private float? RoundCurrency(float? originalValue)
		{
			// A null float? fails the `is float` test, so null passes through unchanged.
			if(!(originalValue is float))
			{
				return null;
			}
			// Rounding uses RoundJis, with the system's auxiliary currency unit as the precision
			// argument.
			return (float)NumberUtils.RoundJis(originalValue.Value, this.systemSetting.Currncy.AuxiliaryCurrencyUnit);
		}

		private float? CalculateRawChargeAmount(TimeZone timeZone)
		{
			var electricEnergy = timeZone == TimeZone.InTime ? this.InTimeElectricEnergy : this.OutTimeElectricEnergy;
			// First throws if ChargeAmounts has no entry for this time zone. The lookup happens
			// before the null check, so the setting must hold an entry even when the energy is
			// null.
			var unitPrice = this.systemSetting.ChargeAmounts.First(c => c.Time == timeZone).UnitPrice;

			if(!(electricEnergy is float))
			{
				return null;
			}

			return electricEnergy.Value * unitPrice;
		}

		private float CalculateTaxRate()
		{
			// TaxRate is a percentage, so 8 gives a factor of 1.08 and 0 gives 1.
			return 1 + this.systemSetting.Currncy.TaxRate / 100f;
		}
	}
}
