/*
 * Computes deemed ratios for each result line. Calculate() visits every line of
 * CalculateData.ResultCollection and picks a factor from the apportionment totals. It then
 * dispatches on NO_USE_PULSECOUNTER_SETTING[2] to set in-time, out-time or both ratios through the
 * shared RatioCalculater. A factor of zero or less sets the affected ratios to 0 without calling
 * the calculator, and OUT_MODE 3 adds the fourth calculated data item to each ratio call.
 */
using System;
using Midarel.RCS.Entity;

namespace Midarel.RCS.Calculater
{
	/// <summary>
	/// みなし割合
	/// </summary>
	internal class RatioHelper : AbstractEnergyCalculater
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="client">クライアント</param>
		public RatioHelper(AnbunClient client) :
			base(client)
		{
		}

		/// <summary>
		/// みなし割合の計算を行う
		/// </summary>
		internal void Calculate()
		{
			foreach (ResultEntity line in CalculateData.ResultCollection)
			{
				this.Calculate(line);
			}
		}

		/// <summary>
		/// みなし割合の計算を行う
		/// </summary>
		internal void Calculate(ResultEntity line)
		{
			Single factor = 0;
			// When index 1 is 1, the total is looked up by the line's own local server, interface
			// and line address; otherwise every line shares the total stored under key (1, 1, 1).
			if (Parameter.NO_USE_PULSECOUNTER_SETTING[1] == 1)
			{
				factor = CalculateData.AnbunTotalCollection.GetAnbunTotal(line.LocalServerNo, line.InterfaceNo, line.LineAddress);
			}
			else
			{
				factor = CalculateData.AnbunTotalCollection.GetAnbunTotal(1, 1, 1);
			}
			// Values other than 1, 2 or 3 match no case and leave the line's ratios unchanged.
			switch (Parameter.NO_USE_PULSECOUNTER_SETTING[2])
			{
				case 1:
					this.CalculateAllTime(line, factor);
					break;
				case 2:
					this.CalculateInTime(line, factor);
					break;
				case 3:
					this.CalculateOutTime(line, factor);
					break;
			}
		}

		/// <summary>
		/// 時間内外の割合を計算する
		/// </summary>
		/// <param name="line">結果ファイル行エンティティ</param>
		/// <param name="factor">みなし割合用の係数</param>
		private void CalculateAllTime(ResultEntity line, Single factor)
		{
			// Instance reuses one RatioCalculater and replaces its debugger with this client's on
			// each call.
			RatioCalculater helper = RatioCalculater.Instance(this.Client.Debugger);
			if (factor > 0)
			{
				if (Parameter.OUT_MODE == 3)
				{
					line.RatioInTime = helper.InTime.TotalRatio(line.No, line.SubItem.InTimeTotal, line.SubItem.InTimeCalculateData4, factor);
					line.RatioOutTime = helper.OutTime.TotalRatio(line.No, line.SubItem.OutTimeTotal, line.SubItem.OutTimeCalculateData4, factor);
				}
				else
				{
					line.RatioInTime = helper.InTime.TotalRatio(line.No, line.SubItem.InTimeTotal, factor);
					line.RatioOutTime = helper.OutTime.TotalRatio(line.No, line.SubItem.OutTimeTotal, factor);
				}
				// The all-time ratio is the sum of the two ratios just stored; for example, 0.3
				// and 0.2 give 0.5.
				line.RatioAllTime = helper.AllTimeRatio(line.No, line.RatioInTime, line.RatioOutTime);
			}
			else
			{
				// A non-positive factor zeroes all three ratios, so no stale value survives.
				line.RatioInTime = 0;
				line.RatioOutTime = 0;
				line.RatioAllTime = 0;
			}
		}

		/// <summary>
		/// 時間内の割合を計算する
		/// </summary>
		/// <param name="line">結果ファイル行エンティティ</param>
		/// <param name="factor">みなし割合用の係数</param>
		private void CalculateInTime(ResultEntity line, Single factor)
		{
			// Only RatioInTime is written here; RatioOutTime and RatioAllTime keep whatever values
			// they had.
			if (factor > 0)
			{
				RatioCalculater helper = RatioCalculater.Instance(this.Client.Debugger);
				if (Parameter.OUT_MODE == 3)
				{
					line.RatioInTime = helper.InTime.TotalRatio(line.No, line.SubItem.InTimeTotal, line.SubItem.InTimeCalculateData4, factor);
				}
				else
				{
					line.RatioInTime = helper.InTime.TotalRatio(line.No, line.SubItem.InTimeTotal, factor);
				}
			}
			else
			{
				line.RatioInTime = 0;
			}
		}

		/// <summary>
		/// 時間外の割合を計算する
		/// </summary>
		/// <param name="line">結果ファイル行エンティティ</param>
		/// <param name="factor">みなし割合用の係数</param>
		private void CalculateOutTime(ResultEntity line, Single factor)
		{
			// Only RatioOutTime is written here; RatioInTime and RatioAllTime keep whatever values
			// they had.
			if (factor > 0)
			{
				RatioCalculater helper = RatioCalculater.Instance(this.Client.Debugger);
				if (Parameter.OUT_MODE == 3)
				{
					line.RatioOutTime = helper.OutTime.TotalRatio(line.No, line.SubItem.OutTimeTotal, line.SubItem.OutTimeCalculateData4, factor);
				}
				else
				{
					line.RatioOutTime = helper.OutTime.TotalRatio(line.No, line.SubItem.OutTimeTotal, factor);
				}
			}
			else
			{
				line.RatioOutTime = 0;
			}
		}
	}
}
