/*
 * Turns outdoor-unit heater ratings and run times into day and night heater energy and stores it
 * in CalculateData.OutCrank, per meter and, when OUT_AIR_VISIBLE is 109, per heater. Input walks
 * the outdoor maps and adds each map's energy to these shared collections, creating and sorting
 * entries the first time they are needed. MeterEnergyCalculater.InputOutCrank runs it.
 * AllAnbunFactor and SetEnergy then read and adjust the meter entries, and SumDaily adds them into
 * running totals before discarding them. CreateRatio separately walks the unit results in line
 * order and builds day, night and total heater ratios through OutCrankCalculater against an
 * allocation total. When OUT_AIR_VISIBLE is 109 it saves one ratio per line group into the
 * collection picked by the sheet type.
 */
using Midarel.RCS.Entity;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// Builds the outdoor heater energy totals for each meter and for each heater from run times.
    /// </summary>
    class OutCrankHelper : AbstractEnergyCalculater
    {
        public OutCrankHelper(AnbunClient client)
            : base(client)
        {
        }

        /// <summary>
        /// AllAnbunFactor and SetEnergy look up meter entries in OutCrank.MetorCollection and use
        /// them directly, so this has to run first in each period to create those entries.
        /// </summary>
        internal void Input()
        {
            foreach (WhmOutMapEntity whmMap in CalculateData.WhmOutMapDef)
            {
                Input(whmMap);
            }
        }

        internal void Input(WhmOutMapEntity whmOutMap)
        {
            // Skips maps with no meter, and outdoor addresses above 1, so each outdoor unit is
            // counted once.
            if (whmOutMap.MetorNo <= 0 || 1 < whmOutMap.OutdoorAddress)
            {
                return;
            }
            // When neither branch below matches, for example when a map has both an outdoor number
            // and a unit address, or neither, the totals stay 0 and heaterNo stays 0. The meter
            // entry is still created in that case.
            int meterNo = whmOutMap.MetorNo;
            int outdoorNo = whmOutMap.OutdoorNo;
            int acNo = whmOutMap.AirCompressorLineAddress;
            int heaterNo = 0;
            float inTimeHeaterTotal = 0.0f;
            float outTimeHeaterTotal = 0.0f;
            // Mapped by outdoor unit: energy is heater rating times run minutes divided by 60.
            // Example: 2 kW for 30 min gives 1 kWh.
            if (outdoorNo > 0 && acNo == 0)
            {
                // When the outdoor unit has no run-time record, the energy stays 0, but heaterNo
                // and acNo are still set below.
                HetEntity het = CalculateData.HetFile.GetEntity(outdoorNo);
                if (het != null)
                {
                    inTimeHeaterTotal = (whmOutMap.Heater1 * het.InTimeHeaterRunTime1 / 60.0f)
                        + (whmOutMap.Heater2 * het.InTimeHeaterRunTime2 / 60.0f)
                        + (whmOutMap.Heater3 * het.InTimeHeaterRunTime3 / 60.0f);
                    outTimeHeaterTotal = (whmOutMap.Heater1 * het.OutTimeHeaterRunTime1 / 60.0f)
                        + (whmOutMap.Heater2 * het.OutTimeHeaterRunTime2 / 60.0f)
                        + (whmOutMap.Heater3 * het.OutTimeHeaterRunTime3 / 60.0f);
                }
                heaterNo = outdoorNo;
                // The smallest group number on this outdoor unit becomes acNo, so the heater is
                // listed under its lowest unit.
                foreach (AcGroupEntity ac in CalculateData.AcGroupDef)
                {
                    if (ac.OutdoorNo == outdoorNo)
                    {
                        // acNo starts at 0 in this branch, so the first matching group is always
                        // taken and later ones only replace it when their number is lower.
                        if (acNo == 0 || acNo > ac.No)
                        {
                            acNo = ac.No;
                        }
                    }
                }
            }
            else if (outdoorNo == 0 && acNo > 0)
            {
                // Only the first report row with this unit number is used, and the break skips any
                // later rows for the same unit under other tenants. Example: a custom rating of 3
                // kW with 20 day minutes gives 1 kWh of day energy.
                foreach (RptEntity rpt in CalculateData.RptFile)
                {
                    if (rpt.No == acNo)
                    {
                        inTimeHeaterTotal = whmOutMap.HeaterCustom * rpt.InTimeOutdoorHeaterTime / 60.0f;
                        outTimeHeaterTotal = whmOutMap.HeaterCustom * rpt.OutTimeOutdoorHeaterTime / 60.0f;
                        break;
                    }
                }
                heaterNo = CalculateData.AcGroupDef.GetEntity(acNo, true).OutdoorNo;
            }

            // Entries are created lazily and the collection is re-sorted after each insert, so it
            // stays ordered by meter number.
            OutCrankMetorEntity outCrank = CalculateData.OutCrank.MetorCollection.GetEntity(meterNo);
            if (outCrank == null)
            {
                outCrank = new OutCrankMetorEntity(meterNo);
                CalculateData.OutCrank.MetorCollection.Add(outCrank);
                CalculateData.OutCrank.MetorCollection.Sort();
            }
            // Totals add up across every map sharing a meter, so one meter holds several outdoor
            // units.
            outCrank.InTimeHeaterTotal += inTimeHeaterTotal;
            outCrank.OutTimeHeaterTotal += outTimeHeaterTotal;
            outCrank.AllTimeHeaterTotal += (inTimeHeaterTotal + outTimeHeaterTotal);

            //備考に表示するか？
            if (Parameter.OUT_AIR_VISIBLE == 109)
            {
                // Maps that matched neither branch all add into a shared heater entry numbered 0.
                OutCrankHeaterEntity heater = CalculateData.OutCrank.HeaterCollection.GetEntity(heaterNo);
                if (heater == null)
                {
                    heater = new OutCrankHeaterEntity(heaterNo);
                    CalculateData.OutCrank.HeaterCollection.Add(heater);
                    CalculateData.OutCrank.HeaterCollection.Sort();
                }
                heater.InTimeHeaterTotal += inTimeHeaterTotal;
                heater.OutTimeHeaterTotal += outTimeHeaterTotal;
                heater.AllTimeHeaterTotal += (inTimeHeaterTotal + outTimeHeaterTotal);

                // Heater.No keeps the lowest unit number seen for that heater.
                if (heater.No == 0 || acNo < heater.No)
                {
                    heater.No = acNo;
                }
            }
        }

        /// <summary>
        /// Builds outdoor heater ratios for each line. targetType picks the collection: 0 all, 1
        /// block, 2 line. Results are sorted first so that rows on the same line sit next to each
        /// other.
        /// </summary>
        internal void CreateRatio(int targetType)
        {
            //室外機ごとの比率を作成
            int startNo = 999;
            CalculateData.ResultCollection.Sort(new ResultEntity().SortCompare);
            // old holds the previous row so the loop can detect where a line group ends. startNo
            // starts at the sentinel 999 so the first row of each group lowers it.
            ResultEntity old = null;
            OutCrankRatioCollection outCrankRatios = new OutCrankRatioCollection();
            switch ((SheetType)targetType)
            {
                case SheetType.Gepou:
                    outCrankRatios = CalculateData.OutCrank.RatioAllCollection;
                    break;
                case SheetType.Block:
                    outCrankRatios = CalculateData.OutCrank.RatioBlockCollection;
                    break;
                case SheetType.Line:
                    outCrankRatios = CalculateData.OutCrank.RatioLineCollection;
                    break;
            }
            OutCrankRatioEntity outCrankRatio = new OutCrankRatioEntity();
            // The current ratio value is passed into each Ratio call and overwritten by its return
            // value. Rows in the same group therefore work on one shared outCrankRatio until the
            // group is saved.
            OutCrankCalculater debugger = OutCrankCalculater.Instance(Client.Debugger);
            foreach (ResultEntity result in CalculateData.ResultCollection)
            {
                if (Parameter.OUT_AIR_VISIBLE == 109)
                {
                    // A change of server, interface or line closes the group and saves a copy of
                    // its ratio labelled with the group's lowest unit number.
                    if (old != null)
                    {
                        if (result.LocalServerNo != old.LocalServerNo
                            || result.InterfaceNo != old.InterfaceNo
                            || result.LineAddress != old.LineAddress)
                        {
                            outCrankRatio.No = startNo;
                            startNo = 999;
                            outCrankRatios.Add(outCrankRatio.Clone());
                            outCrankRatio = new OutCrankRatioEntity();
                        }
                    }
                }
                // anbun is fetched again for every row, so in per-line mode each row is divided by
                // the total for its own line.
                double anbun = 0.0;
                // Setting 1 chooses the divisor: the line's own allocation total, or one shared
                // total.
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[1] == 1)
                {
                    anbun = CalculateData.AnbunTotalCollection.GetAnbunTotal(result.LocalServerNo, result.InterfaceNo, result.LineAddress);
                }
                else
                {
                    anbun = CalculateData.AnbunTotalCollection.GetAnbunTotal(1, 1, 1);
                }

                // Setting 2 picks which ratios are updated: 1 updates day, night and total; 2
                // updates day only; 3 updates night only. Any other value leaves the ratios
                // unchanged for this row.
                switch (Parameter.NO_USE_PULSECOUNTER_SETTING[2])
                {
                    case 1:
                        if (anbun > 0.0)
                        {
                            // Only the all-units sheet counts rows without a division number.
                            if (targetType == 0 || result.SubItem.DivisionNo != 0)
                            {
                                outCrankRatio.RatioInTime =
                                    debugger.InTime.Ratio(result.No, outCrankRatio.RatioInTime, result.SubItem.InTimeCalculateData4, anbun);
                                outCrankRatio.RatioOutTime =
                                    debugger.OutTime.Ratio(result.No, outCrankRatio.RatioOutTime, result.SubItem.OutTimeCalculateData4, anbun);
                                outCrankRatio.RatioTotal = debugger.Ratio(result.No, outCrankRatio.RatioInTime, outCrankRatio.RatioOutTime);
                            }
                        }
                        else
                        {
                            // When there is no positive allocation total, the group's running
                            // ratios are reset to zero instead of being divided.
                            outCrankRatio.RatioInTime = 0.0;
                            outCrankRatio.RatioOutTime = 0.0;
                            outCrankRatio.RatioTotal = 0.0;
                        }
                        break;
                    case 2:
                        if (anbun > 0.0)
                        {
                            if (targetType == 0 || result.SubItem.DivisionNo != 0)
                            {
                                outCrankRatio.RatioInTime =
                                    debugger.InTime.Ratio(result.No, outCrankRatio.RatioInTime, result.SubItem.InTimeCalculateData4, anbun);
                            }
                        }
                        else
                        {
                            outCrankRatio.RatioInTime = 0.0;
                        }
                        break;
                    case 3:
                        if (anbun > 0.0)
                        {
                            if (targetType == 0 || result.SubItem.DivisionNo != 0)
                            {
                                outCrankRatio.RatioOutTime =
                                    debugger.OutTime.Ratio(result.No, outCrankRatio.RatioOutTime, result.SubItem.OutTimeCalculateData4, anbun);
                            }
                        }
                        else
                        {
                            outCrankRatio.RatioOutTime = 0.0;
                        }
                        break;
                }

                //備考に表示するか？
                if (Parameter.OUT_AIR_VISIBLE == 109)
                {
                    // The group label is the lowest unit number seen in the group. If every unit
                    // number is 999 or higher, the label stays 999.
                    if (startNo > result.No)
                    {
                        startNo = result.No;
                    }
                }

                old = result;
            }

            // The last group is never closed by a change of line, so it is saved here. With an
            // empty result collection old stays null and nothing is added.
            if (Parameter.OUT_AIR_VISIBLE == 109 && old != null)
            {
                outCrankRatio.No = startNo;
                outCrankRatios.Add(outCrankRatio.Clone());
            }

            // Both the saved group entries and the chosen collection are ordered by the entries'
            // own sort once all groups have been added.
            outCrankRatios.Sort();
        }
    }
}
