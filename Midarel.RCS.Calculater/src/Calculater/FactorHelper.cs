/*
 * Builds per-unit apportionment factors from the report entries, then rolls them up per
 * electricity meter. Calculate turns each RptFile entry into a SumAnbunDataEntity, choosing the
 * outdoor-unit or terminal-block formulas by the unit type in AcMapDef, and stores the results in
 * CalculateData.SumAnbun.SumAnbunDataCollection. Input walks the meters and, through
 * SumUnitFactor, adds each mapped unit's factors into per-meter indoor or outdoor entries held
 * inside that unit's data entity. InputTotal calls SetSummary to fold those entries into
 * SumAnbunTotalCollection, and GetSummary reads those totals to produce one value per meter. Input
 * depends on Calculate having run, because SumUnitFactor returns without change when no data
 * entity matches the unit and tenant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Midarel.RCS.Attribute;
using Midarel.RCS.Entity;


namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// ファクターヘルパークラス
    /// </summary>
    public class FactorHelper : AbstractEnergyCalculater
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="client">AnbunClient</param>
        public FactorHelper(AnbunClient client)
            : base(client)
        { }


        #region "ハード系統按分"

        /// <summary>
        /// ハード系統按分を集計します。
        /// </summary>
        internal void Calculate()
        {
            // The parameterless form passes true, so the collection is cleared and rebuilt from
            // RptFile.
            Calculate(true);
        }

        /// <summary>
        /// ハード系統按分を集計します。
        /// </summary>
        internal void Calculate(bool initialize)
        {
            // With false, new entries are appended after those already in the collection, and the
            // whole collection is sorted again at the end.
            if (initialize == true)
            {
                CalculateData.SumAnbun.SumAnbunDataCollection.Clear();
            }

            // One data entity is added for every report entry. This includes entries with No 0 and
            // entries with no unit map, which carry only their operation times.
            foreach (RptEntity rpt in CalculateData.RptFile)
            {
                CalculateData.SumAnbun.SumAnbunDataCollection.Add(
                     CalculateFactor(rpt));
            }
            // Sorts once, after all entries are added, rather than after each Add.
            CalculateData.SumAnbun.SumAnbunDataCollection.Sort();
        }

        /// <summary>
        /// ファクターを集計します。
        /// </summary>
        /// <param name="rpt">集計対象日</param>
        internal SumAnbunDataEntity CalculateFactor(RptEntity rpt)
        {
            int no = rpt.No;

            // 演算分与データ部が「ご使用量分与外の室内機群」または
            // 「演算分与の対象外とする室内機群」と指定の場合は
            // 入・切時間稼働と入-切時間稼働を取得するだけでファクターは計算しない。
            if (no == 0)
            {
                // TotalOperationTime is the sum of the two times. For example, 3.5 in-time and 1.5
                // out-of-time give 5.
                return new SumAnbunDataEntity(no, rpt.TenantNo)
                {
                    InTimeOperationTime = rpt.InTimeRumTime,
                    OutTimeOperationTime = rpt.OutTimeRunTime,
                    TotalOperationTime = rpt.InTimeRumTime + rpt.OutTimeRunTime
                };
            }

            // The AcMap lookup passes true as its second argument. A null result is still handled
            // on the next line.
            AcMapEntity acMap = CalculateData.AcMapDef.GetEntity(no, true);
            // A unit with no AcMap entry gets the same times-only entity as No 0, and no factor is
            // assigned to it here.
            if (acMap == null)
            {
                return new SumAnbunDataEntity(no, rpt.TenantNo)
                {
                    InTimeOperationTime = rpt.InTimeRumTime,
                    OutTimeOperationTime = rpt.OutTimeRunTime,
                    TotalOperationTime = rpt.InTimeRumTime + rpt.OutTimeRunTime
                };
            }

            // UnitType is stored as an int and cast to DefUnitType. The five listed types use the
            // outdoor-unit formulas, and every other value goes to CalculateIFFactor.
            switch ((DefUnitType)acMap.UnitType)
            {
                case DefUnitType.Multi:
                case DefUnitType.Custom:
                case DefUnitType.HeatExchange:
                case DefUnitType.MultiForInternal:
                case DefUnitType.CustomForInternal:
                    return CalculateUnitFactor(rpt);

                default:
                    return CalculateIFFactor(rpt);
            }
        }

        /// <summary>
        /// 室外機のファクターを集計します。
        /// </summary>
        /// <param name="rpt">集計対象日</param>
        private SumAnbunDataEntity CalculateUnitFactor(RptEntity rpt)
        {
            int no = rpt.No;
            // whmMap supplies the ratings, horsepower and heater values used in every formula
            // below. acMap is read again to choose the outdoor heater branch.
            WhmMapEntity whmMap = CalculateData.WhmMapDef.GetEntity(no, true);
            AcMapEntity acMap = CalculateData.AcMapDef.GetEntity(no, true);
            SumAnbunDataEntity sumData =
                new SumAnbunDataEntity(no, rpt.TenantNo)
                {
                    InTimeOperationTime = rpt.InTimeRumTime,
                    OutTimeOperationTime = rpt.OutTimeRunTime,
                    TotalOperationTime = rpt.InTimeRumTime + rpt.OutTimeRunTime
                };
            // ファクター計算処理のクラスを初期化
            FactorCalculater factor = FactorCalculater.Instance(this.Client.Debugger);

            // ANBUN_MODE 1 weights the fan and compressor ratings by their converted run times.
            // Any other value uses horsepower × COMP_2_KW × operation time × OperationHourCorrect,
            // for example 4 × 0.5 × 3 × 1 = 6.
            if (Parameter.ANBUN_MODE == 1)
            {
                // 室内ファクター計算
                sumData.InTimeIndoor =
                    factor.InTime.FanFactor(
                    rpt.No, whmMap.GroupIndoorFanMotor, rpt.InTimeFanRunTimeConversion); // 時間内ファン按分係数
                // The out-of-time value uses the same formula, fed with the out-of-time fan
                // conversion.
                sumData.OutTimeIndoor =
                    factor.OutTime.FanFactor(
                    rpt.No, whmMap.GroupIndoorFanMotor, rpt.OutTimeFanRunTimeConversion); // 時間外ファン按分係数

                // 室外ファクター計算
                sumData.InTimeOutdoor =
                    factor.InTime.CompFactor(
                    rpt.No, whmMap.OutdoorHP, Parameter.COMP_2_KW,
                    rpt.InTimeCompRunTimeConversion); // 時間内コンプ按分係数
                // The compressor factor multiplies outdoor horsepower, COMP_2_KW and the
                // compressor run-time conversion.
                sumData.OutTimeOutdoor =
                    factor.OutTime.CompFactor(
                    rpt.No, whmMap.OutdoorHP,  Parameter.COMP_2_KW,
                    rpt.OutTimeCompRunTimeConversion); // 時間外コンプ按分係数
            }
            else
            {
                // 室内ファクター計算
                sumData.InTimeIndoor =
                    factor.InTime.IndoorOperationTime(
                    rpt.No, whmMap.OutdoorHP, Parameter.COMP_2_KW, rpt.InTimeRumTime, 
                    Parameter.OperationHourCorrect); // 時間内室内運転時間
                // The out-of-time indoor value uses OutTimeRunTime in place of InTimeRumTime. All
                // other inputs are the same.
                sumData.OutTimeIndoor =
                    factor.OutTime.IndoorOperationTime(
                    rpt.No, whmMap.OutdoorHP, Parameter.COMP_2_KW, rpt.OutTimeRunTime, 
                    Parameter.OperationHourCorrect); // 時間外室内運転時間

                // 室外ファクター計算
                sumData.InTimeOutdoor = 0;
                // In this mode the outdoor factors are zero, so outdoor sums in SumUnitFactor
                // receive only heater values from such units.
                sumData.OutTimeOutdoor = 0;
            }

            // 室内ヒータファクター計算
            sumData.InTimeIndoorHeater =
                factor.InTime.IndoorHeaterFactor(
                rpt.No, whmMap.GroupIndoorHeater, rpt.InTimeIndoorHeaterTime); // 時間内室内ヒータ按分係数
            // Indoor heater factors are computed in both modes, from GroupIndoorHeater and the
            // report's indoor heater times.
            sumData.OutTimeIndoorHeater =
                factor.OutTime.IndoorHeaterFactor(
                rpt.No, whmMap.GroupIndoorHeater, rpt.OutTimeIndoorHeaterTime); // 時間外室内ヒータ按分係数

            // 室外ヒータファクター計算
            if (acMap.UnitType == (int)DefUnitType.Normal ||
                acMap.UnitType == (int)DefUnitType.Multi)
            {
                // Of the types CalculateFactor sends here, only Multi takes this branch. It finds
                // its outdoor group number and that group's HetFile entry, and if no HetFile entry
                // exists the outdoor heater factors are not assigned.
                int outdoorNo = CalculateData.AcGroupDef.GetEntity(no, true).OutdoorNo;
                HetEntity het = CalculateData.HetFile.GetEntity(outdoorNo);
                if (het != null)
                {
                    // WhmMapSmmsi selects per-valve weighting, in which each of three heater
                    // ratings is multiplied by its own run time and the products are added.
                    if (CalculateData.WhmMapSmmsi == true)
                    {
                        sumData.InTimeOutdoorHeater =
                            factor.InTime.MultiOutdoorHeaterFactor(
                            het.No, whmMap.Heater1, whmMap.Heater2, whmMap.Heater3,
                            het.InTimeHeaterRunTime1, het.InTimeHeaterRunTime2, het.InTimeHeaterRunTime3);
                        sumData.OutTimeOutdoorHeater =
                            factor.OutTime.MultiOutdoorHeaterFactor(
                            het.No, whmMap.Heater1, whmMap.Heater2, whmMap.Heater3,
                            het.OutTimeHeaterRunTime1, het.OutTimeHeaterRunTime2, het.OutTimeHeaterRunTime3);
                    }
                    else
                    {
                        // A single OutdoorHeater rating multiplies the summed run times, for
                        // example 2 × (1 + 0.5 + 0.5) = 4. This branch computes the value
                        // directly, so it writes no Debugger log entry.
                        sumData.InTimeOutdoorHeater =
                            whmMap.OutdoorHeater * (het.InTimeHeaterRunTime1 +
                            het.InTimeHeaterRunTime2 + het.InTimeHeaterRunTime3);
                        sumData.OutTimeOutdoorHeater =
                            whmMap.OutdoorHeater * (het.OutTimeHeaterRunTime1 +
                            het.OutTimeHeaterRunTime2 + het.OutTimeHeaterRunTime3);
                    }
                }
            }
            else
            {
                // Custom, HeatExchange and the two ForInternal types use the report's own outdoor
                // heater time instead of HetFile.
                sumData.InTimeOutdoorHeater =
                    factor.InTime.CustomOutdoorHeaterFactor(
                    rpt.No, whmMap.OutdoorHeater, rpt.InTimeOutdoorHeaterTime); // 時間内ヒータ按分係数
                sumData.OutTimeOutdoorHeater =
                    factor.OutTime.CustomOutdoorHeaterFactor(
                    rpt.No, whmMap.OutdoorHeater, rpt.OutTimeOutdoorHeaterTime); // 時間外ヒータ按分係数
            }

            return sumData;
        }

        /// <summary>
        /// 端子台機器のファクターを集計します。
        /// </summary>
        /// <param name="rpt">集計対象日</param>
        private SumAnbunDataEntity CalculateIFFactor(RptEntity rpt)
        {
            int no = rpt.No;
            // The terminal-block formulas use unit counts from the map instead of ratings.
            WhmMapEntity wentity = CalculateData.WhmMapDef.GetEntity(no, true);
            SumAnbunDataEntity sentity =
                new SumAnbunDataEntity(no, rpt.TenantNo)
                {
                    InTimeOperationTime = rpt.InTimeRumTime,
                    OutTimeOperationTime = rpt.OutTimeRunTime,
                    TotalOperationTime = rpt.InTimeRumTime + rpt.OutTimeRunTime
                };

            // ファクター計算処理のクラスを初期化
            FactorCalculater factor = FactorCalculater.Instance(this.Client.Debugger);

            // Each factor is a count times a run time. For example, an indoor group count of 3
            // running 2.5 in-time gives 7.5. No heater factors are set, so they stay as the entity
            // was constructed.
            sentity.InTimeIndoor = factor.InTime.InterfaceIndoorFactor(rpt.No,
                wentity.InterfaceIndoorGroup, rpt.InTimeRumTime);               // 時間内＿室内運転時間按分係数
            sentity.InTimeOutdoor = factor.InTime.InterfaceOutdoorFactor(rpt.No,
                wentity.InterfaceOutdoorUnit, rpt.InTimeRumTime);               // 時間内＿室外運転時間按分係数
            sentity.OutTimeIndoor = factor.OutTime.InterfaceIndoorFactor(rpt.No,
                wentity.InterfaceIndoorGroup, rpt.OutTimeRunTime);              // 時間外＿室内運転時間按分係数
            // The out-of-time pair uses OutTimeRunTime with the same counts.
            sentity.OutTimeOutdoor = factor.OutTime.InterfaceOutdoorFactor(rpt.No,
                wentity.InterfaceOutdoorUnit, rpt.OutTimeRunTime);              // 時間外＿室外運転時間按分係数

            return sentity;
        }

        #endregion


        #region "ソフト按分"

        /// <summary>
        /// 按分処理を行います。
        /// </summary>
        internal void Input()
        {
            // 電力量計マスタから電力量計番号を取得
            foreach (WhmEntity whm in CalculateData.WhmFile)
            {
                // Meters are processed in WhmFile order. Each one gets indoor sums, then outdoor
                // sums.
                Input(whm.MeterNo);
            }
        }

        /// <summary>
        /// 按分処理を行います。
        /// </summary>
        /// <param name="meterNo">対象電力量計番号</param>
        internal void Input(int meterNo)
        {
            #region 室内機群ＳＵＭ処理
            // Indoor and outdoor sums go into the same data entities, but into separate per-meter
            // collections.
            InputIndoor(meterNo);
            #endregion

            #region 室外機グループＳＵＭ処理（１回のみ）
            InputOutdoor(meterNo);
            #endregion
        }


        /// <summary>
        /// 室内機群を按分処理を行います。
        /// </summary>
        /// <param name="meterNo">対象電力量計番号</param>
        private void InputIndoor(int meterNo)
        {
            foreach (RptEntity rpt in CalculateData.RptFile)
            {
                // This is a single-argument lookup, unlike the lookups in the factor methods.
                WhmMapEntity whmMap = CalculateData.WhmMapDef.GetEntity(rpt.No);
                // A report entry without a map entry is skipped, and later entries for this
                // meter are still summed.
                if (whmMap == null)
                {
                    // Skips only this entry.
                    continue;
                }
                // Meter number 0 is treated as unassigned. Such entries are never summed, even
                // when meterNo itself is 0.
                if (whmMap.MeterNo == meterNo && whmMap.MeterNo != 0)
                {
                    // true selects the indoor collection. The map's No is the unit number used to
                    // find the data entity.
                    SumUnitFactor(true, whmMap.No, rpt.TenantNo, meterNo);
                }
            }
        }

        /// <summary>
        /// 室外機グループを按分処理を行います。
        /// </summary>
        /// <param name="meterNo">対象電力量計番号</param>
        private void InputOutdoor(int meterNo)
        {
            // Each WhmOutMapDef entry ties outdoor units to a meter.
            foreach (WhmOutMapEntity whm in CalculateData.WhmOutMapDef)
            {
                if (whm.MetorNo == meterNo && whm.MetorNo != 0)
                {
                    // UnitType 0 matches units on local server, interface and line address across
                    // every AcMapDef entry, so one map entry can sum several units. Other types
                    // look up one unit by AirCompressorLineAddress.
                    if (whm.UnitType == 0)
                    {
                        foreach (AcMapEntity acMap in CalculateData.AcMapDef)
                        {
                            if (acMap.LocalServerNo == whm.LocalServerNo &&
                                acMap.InterfaceNo == whm.InterfaceNo &&
                                acMap.LineAddress == whm.LineAddress)
                            {
                                // Every report entry for a matching unit is summed, which gives
                                // one call per tenant.
                                foreach (RptEntity rpt in
                                    CalculateData.RptFile.Where(r => r.No == acMap.No))
                                {
                                    SumUnitFactor(false, rpt.No, rpt.TenantNo, meterNo);
                                }
                            }
                        }
                    }
                    else
                    {
                        // If no unit has this line address, nothing is summed for this map entry.
                        AcMapEntity acMap = CalculateData.AcMapDef.GetEntity(whm.AirCompressorLineAddress);
                        if (acMap != null)
                        {
                            foreach (RptEntity rpt in
                                CalculateData.RptFile.Where(r => r.No == acMap.No))
                            {
                                SumUnitFactor(false, rpt.No, rpt.TenantNo, meterNo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按分処理合計を行います。
        /// </summary>
        public void InputTotal()
        {
            // The loop bound is the last WhmFile index. Under PLS_MAIN a single pass runs for
            // meter 1. With an empty WhmFile and any other SUM_PLS, the bound is -1 and no pass
            // runs.
            int meterCount = CalculateData.WhmFile.Count - 1;
            if (Parameter.SUM_PLS == (int)DefPLS.PLS_MAIN)
            {
                meterCount = 0;
            }
            for (int m = 0; m <= meterCount; m++)
            {
                int targetMeterNo = 1;
                if (Parameter.SUM_PLS != (int)DefPLS.PLS_MAIN)
                {
                    targetMeterNo = CalculateData.WhmFile[m].MeterNo;
                }
                // SetSummary adds into an existing total for the meter, so the totals accumulate
                // across calls.
                SetSummary(targetMeterNo);
            }
        }


        #region "内部メソッド"

        /// <summary>
        /// ユニット登録番号ごとの稼働率計算処理を行います。
        /// </summary>
        internal void SumUnitFactor(bool isIndoor, int unitNo, int tenantNo, int targetMeterNo)
        {
            // Looks up the entity that Calculate built for this unit and tenant. If there is none,
            // the call returns with no effect.
            SumAnbunDataEntity sumData =
                CalculateData.SumAnbun.SumAnbunDataCollection.GetEntity(unitNo, tenantNo);
            if (sumData == null)
            {
                return;
            }

            int meterNo = targetMeterNo;
            // Under PLS_MAIN every unit is summed into meter 1, whatever meter was passed. The
            // pulse check below still reads targetMeterNo.
            if (Parameter.SUM_PLS == (int)DefPLS.PLS_MAIN)
            {
                meterNo = 1;
            }

            #region ハード関連のヒータ電力量按分

            // With OUT_MODE 3, outdoor heater handling depends on whether the meter's pulse total,
            // minus its crank heater total, is negative.
            if (Parameter.OUT_MODE == 3)
            {
                double outPulseTotal = 0;
                bool isHeaterError = false;
                // The pulse check runs only when SUM_PLS is 1 and the meter exists in WhmFile.
                // Otherwise isHeaterError stays false.
                if (Parameter.SUM_PLS == 1 &&
                    CalculateData.WhmFile.GetEntity(meterNo) != null)
                {
                    double multi = 0;
                    // GET_PLS takes the pulse multiplier from the meter's channel definition.
                    // Otherwise the fixed PLS_CONST is used.
                    if (Parameter.GET_PLS == true)
                    {
                        multi = CalculateData.WhmChanelDef.GetEntity(targetMeterNo, true).Pulse;
                    }
                    else
                    {
                        multi = (double)Parameter.PLS_CONST;
                    }
                    // For example, 200 pulses × 0.5 = 100. Less a crank heater total of 120, this
                    // gives -20, which marks a heater error.
                    outPulseTotal =
                        CalculateData.WhmFile.GetEntity(targetMeterNo, true).Pulse * multi;
                    OutCrankMetorEntity outCrankMetor =
                        CalculateData.OutCrank.MetorCollection.GetEntity(targetMeterNo);
                    if (outCrankMetor != null)
                    {
                        outPulseTotal -= outCrankMetor.AllTimeHeaterTotal;
                    }

                    // Because it is written as the negation of >= 0, a NaN total also counts as an
                    // error.
                    isHeaterError = !(outPulseTotal >= 0);
                }

                // Only outdoor calls change the entity, and they change it in place. An error
                // scales both compressor factors by 0.75, while no error clears both outdoor
                // heater factors before they are summed.
                if (isHeaterError == true && isIndoor == false)
                {
                    sumData.InTimeOutdoor = sumData.InTimeOutdoor * 0.75F;      // 時間内コンプ按分係数
                    sumData.OutTimeOutdoor = sumData.OutTimeOutdoor * 0.75F;    // 時間外コンプ按分係数
                }
                else if (isHeaterError == false && isIndoor == false)
                {
                    sumData.InTimeOutdoorHeater = 0;                            // 時間内ヒータ按分係数
                    sumData.OutTimeOutdoorHeater = 0;                           // 時間外ヒータ按分係数
                }
            }

            #endregion


            var factor = FactorCalculater.Instance(this.Client.Debugger);

            #region "電力量計分与作成"

            // A new meter entity serves as the search key. BinarySearch needs a sorted list, which
            // is why Sort follows every Add.
            var totalData = new SumAnbunMetorEntity(meterNo);
            int index;
            if (isIndoor == true)
            {
                index = sumData.SumAnbunMetorIndoorCollection.BinarySearch(totalData);
                // A non-negative index means an entry for this meter already exists and is
                // accumulated into. Otherwise the key itself is added and becomes the accumulator.
                if (index > -1)
                {
                    totalData = sumData.SumAnbunMetorIndoorCollection[index];
                }
                else
                {
                    sumData.SumAnbunMetorIndoorCollection.Add(totalData);
                    sumData.SumAnbunMetorIndoorCollection.Sort();
                }

                // Each call adds this unit's four indoor values, so the entry ends up holding the
                // sum over all calls for this meter.
                totalData.TotalInTime =
                    totalData.TotalInTime + sumData.InTimeIndoor;                  // 時間内室内電力量パルス積算値
                totalData.TotalInTimeHeater =
                    totalData.TotalInTimeHeater + sumData.InTimeIndoorHeater;      // 時間内室内電力量パルス積算値
                totalData.TotalOutTime =
                    totalData.TotalOutTime + sumData.OutTimeIndoor;                // 時間外室内電力量パルス積算値
                totalData.TotalOutTimeHeater =
                    totalData.TotalOutTimeHeater + sumData.OutTimeIndoorHeater;    // 時間外室内電力量パルス積算値
            }
            else
            {
                // The outdoor branch mirrors the indoor one but adds the outdoor and outdoor
                // heater values.
                index = sumData.SumAnbunMetorOutdoorCollection.BinarySearch(totalData);
                if (index > -1)
                {
                    totalData = sumData.SumAnbunMetorOutdoorCollection[index];
                }
                else
                {
                    sumData.SumAnbunMetorOutdoorCollection.Add(totalData);
                    sumData.SumAnbunMetorOutdoorCollection.Sort();
                }

                totalData.TotalInTime =
                    totalData.TotalInTime + sumData.InTimeOutdoor;                  // 時間内室外電力量パルス積算値
                totalData.TotalInTimeHeater =
                    totalData.TotalInTimeHeater + sumData.InTimeOutdoorHeater;      // 時間内室外電力量パルス積算値
                totalData.TotalOutTime =
                    totalData.TotalOutTime + sumData.OutTimeOutdoor;                // 時間外室外電力量パルス積算値
                totalData.TotalOutTimeHeater =
                    totalData.TotalOutTimeHeater + sumData.OutTimeOutdoorHeater;    // 時間外室外電力量パルス積算値    
            }

            #endregion
        }

        #endregion

        #endregion

        /// <summary>
        /// 電力量計番号ごとのハード系統按分を集計します。
        /// </summary>
        public List<float> GetSummary()
        {
            List<float> list = new List<float>();

            // This uses the same bound rule as InputTotal, so the list has one value per WhmFile
            // meter, or a single value for meter 1 under PLS_MAIN.
            int count = CalculateData.WhmFile.Count - 1;
            if (Parameter.SUM_PLS == (int)DefPLS.PLS_MAIN)
            {
                count = 0;
            }

            FactorCalculater factor = FactorCalculater.Instance(this.Client.Debugger);

            for (int i = 0; i <= count; i++)
            {
                int targetMeterNo = 1;
                if (Parameter.SUM_PLS != (int)DefPLS.PLS_MAIN)
                {
                    targetMeterNo = CalculateData.WhmFile[i].MeterNo;
                }

                // A placeholder 0 is added first so that list[i] can be assigned. This keeps the
                // list aligned with WhmFile order.
                list.Add(0);
                // Reads the total that SetSummary created for this meter, with true passed as the
                // second argument.
                SumAnbunTotalEntity sumTotal = CalculateData.SumAnbun.SumAnbunTotalCollection.GetEntity(
                    targetMeterNo, true);

                // factor.Total combines the four accumulated totals into one float for the meter.
                list[i] = factor.Total(targetMeterNo, sumTotal.AllTotalInTime,
                     sumTotal.AllTotalInTimeHeater, sumTotal.AllTotalOutTime,
                     sumTotal.AllTotalOutTimeHeater);
            }

            return list;
        }

        /// <summary>
        /// 電力量計番号ごとのハード系統按分を集計します。
        /// </summary>
        internal void SetSummary(int meterNo)
        {
            SumAnbunEntity sumAnbun = CalculateData.SumAnbun;
            SumAnbunTotalEntity sumTotal =
                sumAnbun.SumAnbunTotalCollection.GetEntity(meterNo);
            // A missing total is created and added, so later calls for the same meter accumulate
            // into it.
            if (sumTotal == null)
            {
                sumTotal = new SumAnbunTotalEntity(meterNo);
                sumAnbun.SumAnbunTotalCollection.Add(sumTotal);
            }

            // Every data entity is scanned, and any indoor and outdoor entries for this meter add
            // into the same four totals. For example, indoor 10 and outdoor 6 in-time add 16 to
            // AllTotalInTime.
            foreach (SumAnbunDataEntity data in sumAnbun.SumAnbunDataCollection)
            {
                SumAnbunMetorEntity indoorEntity =
                    data.SumAnbunMetorIndoorCollection.GetEntity(meterNo);
                if (indoorEntity != null)
                {
                    sumTotal.AllTotalInTime += indoorEntity.TotalInTime;            // 時間内室内電力量パルス積算値
                    sumTotal.AllTotalInTimeHeater += indoorEntity.TotalInTimeHeater;// 時間内室内電力量パルス積算値
                    sumTotal.AllTotalOutTime += indoorEntity.TotalOutTime;          // 時間外室内電力量パルス積算値
                    sumTotal.AllTotalOutTimeHeater += indoorEntity.TotalOutTimeHeater;// 時間外室内電力量パルス積算値
                }

                SumAnbunMetorEntity outdoorEntity =
                    data.SumAnbunMetorOutdoorCollection.GetEntity(meterNo);
                if (outdoorEntity != null)
                {
                    sumTotal.AllTotalInTime += outdoorEntity.TotalInTime;               // 時間内室外電力量パルス積算値
                    sumTotal.AllTotalInTimeHeater += outdoorEntity.TotalInTimeHeater;   // 時間内室外電力量パルス積算値
                    sumTotal.AllTotalOutTime += outdoorEntity.TotalOutTime;             // 時間外室外電力量パルス積算値
                    sumTotal.AllTotalOutTimeHeater += outdoorEntity.TotalOutTimeHeater; // 時間外室外電力量パルス積算値    
                }
            }
        }

    }
}
