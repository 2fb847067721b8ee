/*
 * Holds the total row of the list report by adding up a fixed set of IItemData items. Each
 * property sums the matching property of every item on each read; nothing is cached. Charge and
 * tax values are rounded per item with RoundHarf before they are added, and the operating times
 * are formatted with the system setting's time format.
 */
namespace Midarel.RCS.Models.Documents.Data
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using VALRIVIA.Framework.Util;
	using Midarel.RCS.Extensions;
	using Midarel.RCS.Preferences;

	/// <summary>一覧表のトータルに表示される値を保持します。</summary>
	public class TotalData : ITotalData, IItemData, IOperationTimeDisplayable
	{
		private readonly SystemSetting systemSetting;
		private readonly ICollection<IItemData> items;

		/// <summary>初期化処理</summary>
		/// <param name="systemSetting">システム設定</param>
		/// <param name="items">集計体</param>
		public TotalData(SystemSetting systemSetting, IEnumerable<IItemData> items)
		{
			this.systemSetting = systemSetting;
			// The items are copied into a list so that each property can enumerate them again.
			// Changes to the source sequence after construction are not seen.
			this.items = items.ToList();
		}

		/// <summary>トータルの使用時間。</summary>
		public TimeSpan OperationTimeRaw
		{
			// TimeSpan has no built-in LINQ Sum, so this uses the Sum overload from
			// Midarel.RCS.Extensions.
			get { return this.items.Select(item => item.OperationTimeRaw).Sum(); }
		}

		/// <summary>トータルの使用時間。（代替表記）</summary>
		public string OperationTime
		{
			get { return this.GetFormattedTime(this.OperationTimeRaw, this.systemSetting.OperationTime.Format); }
		}

		/// <summary>トータルの電力量。</summary>
		public float? ElectricEnergy
		{
			// The nullable sums come from the Midarel.RCS.Extensions Sum overloads, so how null
			// items and an empty list are treated depends on those overloads.
			get { return this.items.Select(item => item.ElectricEnergy).Sum(); }
		}

		/// <summary>トータルの割使。</summary>
		public float? Ratio
		{
			get { return this.items.Select(item => item.Ratio).Sum(); }
		}

		/// <summary>室外機での計算方式を考慮したトータルのクランク値。</summary>
		public float OutCrankRatio
		{
			// Crank values are plain floats, so nulls play no part in this sum.
			get { return this.items.Select(item => item.OutCrankRatio).Sum(); }
		}

		/// <summary>トータルの料金。</summary>
		public float? ChargeAmount
		{
			// Each item's charge is rounded with RoundHarf before the sum, so the total is a sum
			// of rounded amounts rather than a rounded sum. ListItemData values arriving here have
			// already been rounded with RoundJis.
			get { return this.items.Select(item => this.RoundCurrency(item.ChargeAmount)).Sum(); }
		}

		/// <summary>トータルの税込み。</summary>
		public float? IncludingTax
		{
			get { return this.items.Select(item => this.RoundCurrency(item.IncludingTax)).Sum(); }
		}

		/// <summary>昼休み時間帯の使用時間。</summary>
		public TimeSpan InTimeOperationTimeRaw
		{
			get { return this.items.Select(item => item.InTimeOperationTimeRaw).Sum(); }
		}

		/// <summary>昼休み時間帯の使用時間。（代替表記）</summary>
		public string InTimeOperationTime
		{
			get { return this.GetFormattedTime(this.InTimeOperationTimeRaw, this.systemSetting.OperationTime.Format); }
		}

		/// <summary>昼休み時間帯の電力量。</summary>
		public float? InTimeElectricEnergy
		{
			get { return this.items.Select(item => item.InTimeElectricEnergy).Sum(); }
		}

		/// <summary>昼休み時間帯の割使。</summary>
		public float? InTimeRatio
		{
			get { return this.items.Select(item => item.InTimeRatio).Sum(); }
		}

		/// <summary>室外機での計算方式を考慮した昼休み時間帯のクランク値。</summary>
		public float InTimeOutCrankRatio
		{
			get { return this.items.Select(item => item.InTimeOutCrankRatio).Sum(); }
		}

		/// <summary>昼休み時間帯の料金。</summary>
		public float? InTimeChargeAmount
		{
			get { return this.items.Select(item => this.RoundCurrency(item.InTimeChargeAmount)).Sum(); }
		}

		/// <summary>昼休み時間帯の税込み。</summary>
		public float? InTimeIncludingTax
		{
			// This uses the same round-then-sum order as the other charge totals, applied to the
			// lunch-break tax-included amounts.
			get { return this.items.Select(item => this.RoundCurrency(item.InTimeIncludingTax)).Sum(); }
		}

		/// <summary>昼休み時間帯以外の使用時間。</summary>
		public TimeSpan OutTimeOperationTimeRaw
		{
			get { return this.items.Select(item => item.OutTimeOperationTimeRaw).Sum(); }
		}

		/// <summary>昼休み時間帯以外の使用時間。（代替表記）</summary>
		public string OutTimeOperationTime
		{
			get { return this.GetFormattedTime(this.OutTimeOperationTimeRaw, this.systemSetting.OperationTime.Format); }
		}

		/// <summary>昼休み時間帯以外の電力量。</summary>
		public float? OutTimeElectricEnergy
		{
			get { return this.items.Select(item => item.OutTimeElectricEnergy).Sum(); }
		}

		/// <summary>昼休み時間帯以外の割使。</summary>
		public float? OutTimeRatio
		{
			get { return this.items.Select(item => item.OutTimeRatio).Sum(); }
		}

		/// <summary>室外機での計算方式を考慮した昼休み時間帯以外のクランク値。</summary>
		public float OutTimeOutCrankRatio
		{
			get { return this.items.Select(item => item.OutTimeOutCrankRatio).Sum(); }
		}

		/// <summary>昼休み時間帯以外の料金。</summary>
		public float? OutTimeChargeAmount
		{
			get { return this.items.Select(item => this.RoundCurrency(item.OutTimeChargeAmount)).Sum(); }
		}

		/// <summary>昼休み時間帯以外の税込み。</summary>
		public float? OutTimeIncludingTax
		{
			get { return this.items.Select(item => this.RoundCurrency(item.OutTimeIncludingTax)).Sum(); }
		}

		private float? RoundCurrency(float? originalValue)
		{
			if(!(originalValue is float))
			{
				return null;
			}
			// Rounding here uses RoundHarf, whereas ListItemData uses RoundJis; both take the
			// auxiliary currency unit as precision.
			return (float)NumberUtils.RoundHarf(originalValue.Value, this.systemSetting.Currncy.AuxiliaryCurrencyUnit);
		}
	}
}
