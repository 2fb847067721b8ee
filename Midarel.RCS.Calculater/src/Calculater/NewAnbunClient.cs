/*
 * Runs the allocation one date at a time. Report and HET rows are grouped by their Date, and for
 * each date the shared RptFile and HetFile are replaced with that date's sorted rows. The
 * calculator is then run and that date's results are added to a local collection, which finally
 * replaces ResultCollection in sorted order. After the loop RptFile and HetFile hold only the last
 * date's rows.
 */
using System;
using System.Collections.Generic;
using Midarel.RCS.Entity;
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Calculater
{
    class NewAnbunClient : AnbunClient
    {
        public NewAnbunClient(Parameter parameter, CalculateDataEntity calculateData)
            : base(parameter,calculateData)
        {
        }

        /// <summary>
        /// Factor calculation and input run once over all rows before the loop and again for each
        /// date, while InputTotalFactor runs only once.
        /// </summary>
        protected override void CalculateWithWattMeter()
        {
            ResultCollection resultCollection = new ResultCollection();
            GenericMultiMap<DateTime, RptEntity> rptCollection = new GenericMultiMap<DateTime, RptEntity>();
            GenericMultiMap<DateTime, HetEntity> hetCollection = new GenericMultiMap<DateTime, HetEntity>();
            foreach (RptEntity rpt in CalculateData.RptFile)
            {
                rptCollection.Add(rpt.Date, rpt);
            }
            foreach (HetEntity het in CalculateData.HetFile)
            {
                hetCollection.Add(het.Date, het);
            }

            //時間単位は00:00に集計。
            if (Parameter.IsHourUnit)
            {
                // Runs after the rows have been grouped by date above.
                MergeHelper helper = new MergeHelper(this);
                helper.Calculate();
            }
            // Cleared once, not per date, so SumAnbun sums build up across all dates.
            CalculateData.SumAnbun.Clear();
            MeterEnergyCalculater calculater = new MeterEnergyCalculater(this);
            calculater.GetMaxAnbunSheetCount();
            if (Parameter.OUT_MODE == 3)
            {
                calculater.InputOutCrank();
            }
            calculater.CalculateAnbunFactor();
            calculater.InputMeterFactor();
            calculater.InputTotalFactor();
            foreach (DateTime date in rptCollection.Keys)
            {
                CalculateData.RptFile.Clear();
                CalculateData.HetFile.Clear();
                if (hetCollection.ContainsKey(date))
                {
                    hetCollection[date].Sort();
                    CalculateData.HetFile.AddRange(hetCollection[date]);
                }
                rptCollection[date].Sort();
                CalculateData.RptFile.AddRange(rptCollection[date]);
                // Emptied per date so SetResult only holds that date's results before they are
                // copied out.
                CalculateData.ResultCollection.Clear();

                calculater.CalculateAnbunFactor();
                calculater.InputMeterFactor();
                calculater.AllAnbunFactor();
                calculater.SetResult();

                // For hour units, both dates of every result are set to the date being processed,
                // replacing the period dates SetResult wrote.
                if(Parameter.IsHourUnit)
                {
                    foreach (ResultEntity result in CalculateData.ResultCollection)
                    {
                        result.StartDate = date;
                        result.FinalDate = date;
                    }
                }

                resultCollection.AddRange(CalculateData.ResultCollection);

            }
            CalculateData.ResultCollection.Clear();
            CalculateData.ResultCollection.AddRange(resultCollection);
            CalculateData.ResultCollection.Sort();
        }

        /// <summary>
        /// Same per-date pattern for the estimate path. SetLineFactor runs only once before the
        /// loop, while SetUnitFactor runs before the loop and again for each date, followed by
        /// CalculateLineRatio and out-crank ratio 0.
        /// </summary>
        protected override void CalculateWithoutWattMeter()
        {
            ResultCollection resultCollection = new ResultCollection();
            GenericMultiMap<DateTime, RptEntity> rptCollection = new GenericMultiMap<DateTime, RptEntity>();
            GenericMultiMap<DateTime, HetEntity> hetCollection = new GenericMultiMap<DateTime, HetEntity>();
            foreach (RptEntity rpt in CalculateData.RptFile)
            {
                rptCollection.Add(rpt.Date, rpt);
            }
            foreach (HetEntity het in CalculateData.HetFile)
            {
                hetCollection.Add(het.Date, het);
            }
            //時間単位は00:00に集計。
            if (Parameter.IsHourUnit)
            {
                MergeHelper helper = new MergeHelper(this);
                helper.Calculate();
            }
            CalculateData.SumAnbun.Clear();
            EstimateEnergyCalculater calculater = new EstimateEnergyCalculater(this);
            calculater.SetUnitFactor();
            calculater.SetLineFactor();
            foreach (DateTime date in rptCollection.Keys)
            {
                CalculateData.RptFile.Clear();
                CalculateData.HetFile.Clear();
                if (hetCollection.ContainsKey(date))
                {
                    hetCollection[date].Sort();
                    CalculateData.HetFile.AddRange(hetCollection[date]);
                }
                rptCollection[date].Sort();
                CalculateData.RptFile.AddRange(rptCollection[date]);
                CalculateData.ResultCollection.Clear();

                calculater.SetUnitFactor();
                calculater.CalculateLineRatio();
                calculater.CreateOutCrankRatio(0);
                if (Parameter.IsHourUnit)
                {
                    foreach (ResultEntity result in CalculateData.ResultCollection)
                    {
                        result.StartDate = date;
                        result.FinalDate = date;
                    }
                }

                resultCollection.AddRange(CalculateData.ResultCollection);

            }
            CalculateData.ResultCollection.Clear();
            CalculateData.ResultCollection.AddRange(resultCollection);
            CalculateData.ResultCollection.Sort();
        }
    }
}
