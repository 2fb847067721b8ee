/*
 * Replaces the result lines with per-day lines, one for each pulse record that has a result line
 * with the same unit and tenant number. Heat records are grouped by date and each group is sorted
 * once. For each pulse record, that day's group is loaded into CalculateData.HetFile before
 * FactorHelper computes the day's sums, so the factor sees only that date's heat data. The day's
 * share is its summed factors divided by the whole-period sums from SumAnbun, and each copied
 * value of the matching line is scaled by it.
 */
using System;
using System.Collections.Generic;
using Midarel.RCS.Entity;
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Calculater
{
	/// <summary>
	/// 日付跨ぎ処理分割をおこないます
	/// </summary>
	public class SplitHelper : AbstractEnergyCalculater
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="cliant">クライアント</param>
		public SplitHelper(AnbunClient cliant)
			: base((AnbunClient)cliant)
		{
		}

		#endregion

		#region 日付跨ぎ処理（Excel版）

		/// <summary>
		/// 結果ファイルを分割する
		/// </summary>
		/// <param name="rptSource">ＰＵＬＳファイル</param>
		/// <param name="hetSource">熱ファイル</param>
		public void Calculate(RptCollection rptSource, HetCollection hetSource)
		{
			this.CalculateData.ResultCollection.Sort();
			ResultCollection splitResult = new ResultCollection();
			FactorHelper factorHelper = new FactorHelper(this.Client);
			// The multi-map keeps every heat entry that shares a date, rather than one per key.
			GenericMultiMap<DateTime, HetEntity> hetList = new GenericMultiMap<DateTime, HetEntity>();
			foreach (HetEntity het in hetSource)
			{
				hetList.Add(het.Date, het);
			}
			foreach (DateTime date in hetList.Keys)
			{
				hetList[date].Sort();
			}
			foreach (RptEntity rpt in rptSource)
			{
				// A pulse record without a matching result line yields no daily line.
				ResultEntity currentLine = CalculateData.ResultCollection.GetEntity(rpt.No, rpt.TenantNo);
				if (currentLine == null)
				{
					continue;
				}
				// HetFile is cleared even when the date has no heat data, so a day never inherits
				// the previous record's heat entries.
				CalculateData.HetFile.Clear();
				if (hetList.ContainsKey(rpt.Date))
				{
					CalculateData.HetFile.AddRange(hetList[rpt.Date]);
				}
				SumAnbunDataEntity currentSum = factorHelper.CalculateFactor(rpt);

				Single inTimeFactor = currentSum.InTimeIndoor + currentSum.InTimeIndoorHeater + currentSum.InTimeOutdoor + currentSum.InTimeOutdoorHeater;
				Single outTimeFactor = currentSum.OutTimeOutdoor + currentSum.OutTimeIndoorHeater + currentSum.OutTimeIndoor + currentSum.OutTimeOutdoorHeater;
				Single currentFactor = inTimeFactor + outTimeFactor;
				SumAnbunDataEntity allSum = CalculateData.SumAnbun.SumAnbunDataCollection.GetEntity(rpt.No, rpt.TenantNo, true);
				Single allFactor = allSum.InTimeIndoor + allSum.InTimeIndoorHeater + allSum.InTimeOutdoor + allSum.InTimeOutdoorHeater
					+ allSum.OutTimeOutdoor + allSum.OutTimeIndoorHeater + allSum.OutTimeIndoor + allSum.OutTimeOutdoorHeater;
				// If the period total is zero, rate stays 0 and every split value becomes zero
				// instead of dividing by zero. For example, day factors of 2.5 against a total of
				// 10 give a rate of 0.25, turning an InTimePower of 400 into 100.
				Single rate = 0f;
				if (allFactor != 0)
				{
					rate = currentFactor / allFactor;
				}
				// Start and final dates are both the record's date, making each new line cover
				// exactly one day.
				ResultEntity splitLine = new ResultEntity()
				{
					No = currentLine.No,
					TenantNo = currentLine.TenantNo,
					StartDate = rpt.Date,
					FinalDate = rpt.Date,
					InTimeOperationTime = currentLine.InTimeOperationTime * rate,
					OutTimeOperationTime = currentLine.OutTimeOperationTime * rate,
					TotalOperationTime = currentLine.TotalOperationTime * rate,
					RatioInTime = currentLine.RatioInTime * rate,
					RatioOutTime = currentLine.RatioOutTime * rate,
					RatioAllTime = currentLine.RatioAllTime * rate,
					InTimePower = currentLine.InTimePower * rate,
					OutTimePower = currentLine.OutTimePower * rate,
					InTimeExpence = currentLine.InTimeExpence * rate,
					OutTimeExpence = currentLine.OutTimeExpence * rate,
				};
				// The sub-item totals and the four calculated data values on each side are scaled
				// by the same rate.
				ResultSubItemEntity currentItem = currentLine.SubItem;
				ResultSubItemEntity splitItem = splitLine.SubItem;
				splitItem.InTimeTotal = currentItem.InTimeTotal * rate;
				splitItem.OutTimeTotal = currentItem.OutTimeTotal * rate;
				splitItem.InTimeCalculateData1 = currentItem.InTimeCalculateData1 * rate;
				splitItem.InTimeCalculateData2 = currentItem.InTimeCalculateData2 * rate;
				splitItem.InTimeCalculateData3 = currentItem.InTimeCalculateData3 * rate;
				splitItem.InTimeCalculateData4 = currentItem.InTimeCalculateData4 * rate;
				splitItem.OutTimeCalculateData1 = currentItem.OutTimeCalculateData1 * rate;
				splitItem.OutTimeCalculateData2 = currentItem.OutTimeCalculateData2 * rate;
				splitItem.OutTimeCalculateData3 = currentItem.OutTimeCalculateData3 * rate;
				splitItem.OutTimeCalculateData4 = currentItem.OutTimeCalculateData4 * rate;
				splitResult.Add(splitLine);
			}
			// The collection is swapped only after the loop, so every GetEntity lookup above reads
			// the original undivided lines.
			CalculateData.ResultCollection.Clear();
			CalculateData.ResultCollection.AddRange(splitResult);
		}

		#endregion
	}
}
