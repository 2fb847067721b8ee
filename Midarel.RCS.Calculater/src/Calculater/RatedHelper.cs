/*
 * Apportions each pulse record's run times in place according to indoor unit count and compressor
 * or fan ratings taken from per-unit definitions. The parameterless Calculate walks
 * CalculateData.RptFile and hands each record to Calculate(rpt). That method looks up the three
 * values and passes each time through a new RatedDivideCalculater that logs to the client's
 * debugger. Each lookup falls back to 1 when its switch is off or no usable definition exists.
 */
using System.Linq;
using Midarel.RCS.Entity;

namespace Midarel.RCS.Calculater
{
	/// <summary>
	/// 定格による補正
	/// </summary>
	public class RatedHelper : AbstractEnergyCalculater
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="client">クライアント</param>
		public RatedHelper(AnbunClient client)
			: base(client)
		{
		}

		/// <summary>
		/// 補正処理を行います
		/// </summary>
		internal void Calculate()
		{
			// When neither definition table has entries, no record is visited and every run time
			// stays as it was.
			if (CalculateData.AnbunInNumDef.Count == 0 && CalculateData.AnbunInRatedDef.Count == 0)
			{
				return;
			}
			foreach (RptEntity rpt in CalculateData.RptFile)
			{
				Calculate(rpt);
			}
		}

		/// <summary>
		/// 定格で室内機・室外機運転時間を補正する
		/// </summary>
		/// <param name="rpt">ＰＵＬＳデータ</param>
		public void Calculate(RptEntity rpt)
		{
			int acNo = rpt.No;
			// Records whose No is zero or below are left untouched.
			if (acNo <= 0)
			{
				return;
			}
			// A record with no matching definitions gets unitCount 1, ratingS 1 and ratingFan 1.
			int unitCount = GetRatingUnitCount(acNo);
			int ratingS = GetRatingScode(acNo);
			int ratingFan = GetRatingFan(acNo);
			var divide = new RatedDivideCalculater(Client.Debugger);
			// Total, in-time and out-time operation hours are apportioned only when this switch is
			// on; the compressor, fan and heater times below are always passed through the divide
			// calculater.
			if (Parameter.OPERATION_HOURS_DIV_UNIT)
			{
				//室内機台数で按分
				rpt.RunTime = divide.TotalOperation(rpt.No, rpt.RunTime, unitCount);
				rpt.InTimeRumTime = divide.InTimeOperation(rpt.No, rpt.InTimeRumTime, unitCount);
				rpt.OutTimeRunTime = divide.OutTimeOperation(rpt.No, rpt.OutTimeRunTime, unitCount);
			}
			//定格比率で圧縮機按分
			rpt.InTimeCompRunTimeConversion = divide.InTimeCompRunTimeConversion(rpt.No, rpt.InTimeCompRunTimeConversion, ratingS, unitCount);
			rpt.OutTimeCompRunTimeConversion = divide.OutTimeCompRunTimeConversion(rpt.No, rpt.OutTimeCompRunTimeConversion, ratingS, unitCount);
			//定格比率で送風機按分
			rpt.InTimeFanRunTimeConversion = divide.InTimeFanRunTimeConversion(rpt.No, rpt.InTimeFanRunTimeConversion, ratingFan, unitCount);
			rpt.OutTimeFanRunTimeConversion = divide.OutTimeFanRunTimeConversion(rpt.No, rpt.OutTimeFanRunTimeConversion, ratingFan, unitCount);
			//室内機台数で按分
			rpt.InTimeIndoorHeaterTime = divide.InTimeIndoorHeaterTime(rpt.No, rpt.InTimeIndoorHeaterTime, unitCount);
			rpt.OutTimeIndoorHeaterTime = divide.OutTimeIndoorHeaterTime(rpt.No, rpt.OutTimeIndoorHeaterTime, unitCount);
		}

		/// <summary>
		/// 定格を考慮するための室内機台数を返す
		/// </summary>
		/// <param name="acNo">Ａ／Ｃ番号</param>
		/// <returns>室内機台数</returns>
		private int GetRatingUnitCount(int acNo)
		{
			// A count other than 1 comes back only when times are averaged and the entry is a
			// multi unit with a positive indoor count. For example, a Multi entry with IndoorCount
			// 4 yields 4, while a Custom entry yields 1.
			if (Parameter.TimeCalculationMethod == TimeCalculationMethod.Average)
			{
				AnbunInNumEntity entity = CalculateData.AnbunInNumDef.GetEntity(acNo);
				if (entity != null && entity.UnitType == (int)DefUnitType.Multi && entity.IndoorCount > 0)
				{
					return entity.IndoorCount;
				}
			}
			return 1;
		}

		/// <summary>
		/// 定格を考慮するための圧縮機定格を返す
		/// </summary>
		/// <param name="acNo">Ａ／Ｃ番号</param>
		/// <returns>圧縮機定格</returns>
		private int GetRatingScode(int acNo)
		{
			// RatedA is used only when rated division is on and RatedA is positive; a zero or
			// negative rating falls back to 1.
			if (Parameter.OPERATION_HOURS_DIV_RATED)
			{
				AnbunInRatedEntity entity = CalculateData.AnbunInRatedDef.GetEntity(acNo);
				if (entity != null && entity.RatedA > 0)
				{
					return entity.RatedA;
				}
			}
			return 1;
		}

		/// <summary>
		/// 定格を考慮するための送風機定格を返す
		/// </summary>
		/// <param name="acNo">Ａ／Ｃ番号</param>
		/// <returns>送風機定格</returns>
		private int GetRatingFan(int acNo)
		{
			// Mirrors GetRatingScode but reads RatedB for the fan.
			if (Parameter.OPERATION_HOURS_DIV_RATED)
			{
				AnbunInRatedEntity entity = CalculateData.AnbunInRatedDef.GetEntity(acNo);
				if (entity != null && entity.RatedB > 0)
				{
					return entity.RatedB;
				}
			}
			return 1;
		}
	}
}
