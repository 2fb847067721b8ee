/*
 * Works out per-unit energy and expense results for the metered case, reading and writing the
 * CalculateData and Parameter shared through the client. The clients call it in a fixed order.
 * GetMaxAnbunSheetCount seeds a false PulseMinusFlags entry per meter, InputOutCrank runs when
 * OUT_MODE is 3, the factor steps run next, AllAnbunFactor pairs each meter's factor with its
 * pulse summary and passes both to PulseHelper.CalculateEnergy, and SetResult then builds one
 * ResultEntity per report row. SumDaily adds the current OutCrank totals into OutCrankTotal and
 * starts a fresh OutCrank and ResultCollection.
 */
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Entity;

namespace Midarel.RCS.Calculater
{
    class MeterEnergyCalculater : AbstractEnergyCalculater
    {
        internal MeterEnergyCalculater(AnbunClient client)
            : base(client)
        {
        }

        /// <summary>
        /// Adds a false flag for each meter number in WhmFile that has none yet, so duplicates are
        /// added once and existing flags keep their value; SetEnergy and SetExpence read these
        /// flags later.
        /// </summary>
        internal void GetMaxAnbunSheetCount()
        {
            foreach (WhmEntity whm in CalculateData.WhmFile)
            {
                if (!PulseMinusFlags.ContainsKey(whm.MeterNo))
                {
                    PulseMinusFlags.Add(whm.MeterNo, false);
                }
            }
        }

        internal void InputOutCrank()
        {
            OutCrankHelper helper = new OutCrankHelper(Client);
            helper.Input();
        }

        internal void CalculateAnbunFactor()
        {
            CalculateAnbunFactor(true);
        }

        /// <summary>
        /// The parameterless overload passes true for initialize; the flag is handed to
        /// FactorHelper.Calculate unchanged.
        /// </summary>
        internal void CalculateAnbunFactor(bool initialize)
        {
            FactorHelper factorHelper = new FactorHelper(Client);
            factorHelper.Calculate(initialize);
        }

        internal void InputMeterFactor()
        {
            FactorHelper factorHelper = new FactorHelper(Client);
            factorHelper.Input();
        }

        internal void InputTotalFactor()
        {
            FactorHelper factorHelper = new FactorHelper(Client);
            factorHelper.InputTotal();
        }

        /// <summary>
        /// Index i of the factor summary and of the pulse summary are treated as the same meter,
        /// and when SUM_PLS is not 2 also as WhmFile[i], so all three must share one order. When
        /// SUM_PLS is 2 only the first entry is used, as meter 1.
        /// </summary>
        internal void AllAnbunFactor()
        {
            FactorHelper factorHelper = new FactorHelper(Client);
            // Copied into a list so factors[i] can be replaced by the wait power below before it
            // is passed on.
            List<float> factors = new List<float>(factorHelper.GetSummary());
            PulseHelper pulseHelper = new PulseHelper(Client);
            List<float> pulses = new List<float>(pulseHelper.GetSummary());

            // SetResult and SetEnergy read this collection afterwards, so it is emptied first so
            // that entries from an earlier call, such as a previous date, are not left behind.
            CalculateData.RatioAnbunCollection.Clear();
            for (int i = 0; i <= factors.Count - 1; i++)
            {
                int meterNo = 1;
                if (Parameter.SUM_PLS != 2)
                {
                    meterNo = CalculateData.WhmFile[i].MeterNo;
                }
                // With OUT_MODE 3, a meter with no factor but positive pulses has those pulses
                // added to its out-crank heater totals instead of getting a wait-power factor.
                if (Parameter.OUT_MODE == 3 & factors[i] == 0 & pulses[i] > 0)
                {
                    OutCrankMetorEntity outCrank = CalculateData.OutCrank.MetorCollection.GetEntity(meterNo);
                    // With no earlier total, all the pulses go to out-time, e.g. In 0, Out 0 and
                    // pulses 5 give Out 5 and All 5.
                    if (outCrank.AllTimeHeaterTotal == 0)
                    {
                        outCrank.OutTimeHeaterTotal += pulses[i];
                        outCrank.AllTimeHeaterTotal = outCrank.InTimeHeaterTotal + outCrank.OutTimeHeaterTotal;
                    }
                    else
                    {
                        // Spreads the pulses by the existing in/out shares. Both lines divide by
                        // the old AllTimeHeaterTotal, which is updated only afterwards, so this
                        // order matters, e.g. In 2, Out 6, All 8 and pulses 4 give In 0.25×12=3,
                        // Out 0.75×12=9 and All 12.
                        outCrank.InTimeHeaterTotal = (outCrank.InTimeHeaterTotal / outCrank.AllTimeHeaterTotal) * (pulses[i] + outCrank.AllTimeHeaterTotal);
                        outCrank.OutTimeHeaterTotal = (outCrank.OutTimeHeaterTotal / outCrank.AllTimeHeaterTotal) * (pulses[i] + outCrank.AllTimeHeaterTotal);
                        outCrank.AllTimeHeaterTotal = outCrank.InTimeHeaterTotal + outCrank.OutTimeHeaterTotal;
                    }
                }
                else if (factors[i] == 0 & pulses[i] > 0)
                {
                    factors[i] = WaitPowerPerOutHeater(meterNo);
                    SumAnbunTotalEntity summaryResult = CalculateData.SumAnbun.SumAnbunTotalCollection.GetEntity(meterNo);//トータルで集計している。
                    summaryResult.AllTotalOutTime = factors[i];
                }
                // Runs for every meter, including the OUT_MODE 3 case above, where the factor
                // passed is still 0.
                pulseHelper.CalculateEnergy(meterNo, factors[i], pulses[i]);
                if (Parameter.SUM_PLS == 2)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Sorts the results first, then fills or creates one result per report row.
        /// </summary>
        internal void SetResult()
        {
            CalculateData.ResultCollection.Sort();
            foreach (RptEntity rpt in CalculateData.RptFile)
            {
                SetResult(rpt);
            }
        }

        /// <summary>
        /// Finds the result for this unit and tenant or adds a new one and re-sorts the collection.
        /// A unit missing from AcMapDef is flagged excluded and gets no energy or expense, but it
        /// still receives the period dates and any operation times.
        /// </summary>
        internal void SetResult(RptEntity rpt)
        {
            int unitNo = rpt.No;
            ResultEntity result = CalculateData.ResultCollection.GetEntity(unitNo,rpt.TenantNo);
            if (result == null)
            {
                result = new ResultEntity(unitNo,rpt.TenantNo);
                CalculateData.ResultCollection.Add(result);
                CalculateData.ResultCollection.Sort();
            }
            result.StartDate = CalculateData.StartDate;
            result.FinalDate = CalculateData.FinalDate;

            AcMapEntity acMap = CalculateData.AcMapDef.GetEntity(unitNo, true);
            if (acMap == null)
            {
                result.ExcludeFlag = true;
            }
            else
            {
                result.ExcludeFlag = false;
                result.LocalServerNo = acMap.LocalServerNo;
                result.InterfaceNo = acMap.InterfaceNo;
                result.LineAddress = acMap.LineAddress;
                result.TenantNo = rpt.TenantNo;

            }

            RatioAnbunEntity ratioAnbun = CalculateData.RatioAnbunCollection.GetEntity(unitNo, rpt.TenantNo);
            if (ratioAnbun != null)
            {
                result.InTimeOperationTime = ratioAnbun.InTimeOperationTime;
                result.OutTimeOperationTime = ratioAnbun.OutTimeOperationTime;
                result.TotalOperationTime = ratioAnbun.TotalOperationTime;
            }

            // Energy and expense are skipped when only operating time is wanted or the unit has no
            // map entry; the meter number comes from the unit's WhmMapDef entry.
            if (!Parameter.UNTEN_TIME_ONLY && acMap != null)
            {
                int meterNo = CalculateData.WhmMapDef.GetEntity(unitNo, true).MeterNo;
                SetEnergy(unitNo, rpt.TenantNo, meterNo);
                SetExpence(unitNo, rpt.TenantNo, meterNo);
            }
        }

        /// <summary>
        /// Adds each heater's and each meter's in, out and all-time totals into OutCrankTotal,
        /// creating an entry on first sight. New heater entries copy No, and the meter list is
        /// re-sorted after each addition.
        /// </summary>
        public void SumDaily()
        {
            foreach (OutCrankHeaterEntity heater in CalculateData.OutCrank.HeaterCollection)
            {
                OutCrankHeaterEntity daily = CalculateData.OutCrankTotal.HeaterCollection.GetEntity(heater.HeaterNo);
                if (daily == null)
                {
                    daily = new OutCrankHeaterEntity(heater.HeaterNo);
                    daily.No = heater.No;
                    CalculateData.OutCrankTotal.HeaterCollection.Add(daily);
                }
                daily.InTimeHeaterTotal += heater.InTimeHeaterTotal;
                daily.OutTimeHeaterTotal += heater.OutTimeHeaterTotal;
                daily.AllTimeHeaterTotal += heater.AllTimeHeaterTotal;
            }
            foreach (OutCrankMetorEntity metor in CalculateData.OutCrank.MetorCollection)
            {
                OutCrankMetorEntity daily = CalculateData.OutCrankTotal.MetorCollection.GetEntity(metor.MetorNo);
                if (daily == null)
                {
                    daily = new OutCrankMetorEntity(metor.MetorNo);
                    CalculateData.OutCrankTotal.MetorCollection.Add(daily);
                    CalculateData.OutCrankTotal.MetorCollection.Sort();
                }
                daily.InTimeHeaterTotal += metor.InTimeHeaterTotal;
                daily.OutTimeHeaterTotal += metor.OutTimeHeaterTotal;
                daily.AllTimeHeaterTotal += metor.AllTimeHeaterTotal;
            }
            // New objects replace the current out-crank data and results, so the next period
            // starts from zero.
            CalculateData.OutCrank = new OutCrankEntity();
            CalculateData.ResultCollection = new ResultCollection();
        }

        /// <summary>
        /// Copies the outdoor, indoor, indoor-heater and outdoor-heater totals for both time bands
        /// from the unit's ratio entry. With no entry, the EnergyEntity keeps its defaults. The
        /// result must already exist, which SetResult ensures before calling.
        /// </summary>
        protected void SetEnergy(int unitNo, int tenantNo, int meterNo)
        {
            EnergyEntity energy = new EnergyEntity();
            RatioAnbunEntity ratioAnbun = CalculateData.RatioAnbunCollection.GetEntity(unitNo, tenantNo);
            if (ratioAnbun != null)
            {
                energy.InTimeSCode = ratioAnbun.InTimeTotalOutdoor;
                energy.InTimeFan = ratioAnbun.InTimeTotalIndoor;
                energy.InTimeHeater = ratioAnbun.InTimeTotalIndoorHeater;
                energy.InTimeCrank = ratioAnbun.InTimeTotalOutdoorHeater;

                energy.OutTimeSCode = ratioAnbun.OutTimeTotalOutdoor;
                energy.OutTimeFan = ratioAnbun.OutTimeTotalIndoor;
                energy.OutTimeHeater = ratioAnbun.OutTimeTotalIndoorHeater;
                energy.OutTimeCrank = ratioAnbun.OutTimeTotalOutdoorHeater;
                // For a flagged meter in OUT_MODE 3, the unit's crank energy is moved into the
                // meter's out-crank totals and then zeroed, so it is counted there and not again
                // in the unit's power.
                if (Parameter.OUT_MODE == 3 && PulseMinusFlags.ContainsKey(meterNo) && PulseMinusFlags[meterNo])
                {
                    OutCrankMetorEntity outCrank = CalculateData.OutCrank.MetorCollection.GetEntity(meterNo);
                    outCrank.InTimeHeaterTotal += energy.InTimeCrank;
                    outCrank.OutTimeHeaterTotal += energy.OutTimeCrank;
                    outCrank.AllTimeHeaterTotal = outCrank.InTimeHeaterTotal + outCrank.OutTimeHeaterTotal;
                    energy.InTimeCrank = 0;
                    energy.OutTimeCrank = 0;
                }
            }

            ResultEntity result = CalculateData.ResultCollection.GetEntity(unitNo, tenantNo);
            result.InTimePower = energy.InTimeTotal;
            result.OutTimePower = energy.OutTimeTotal;
        }

        /// <summary>
        /// Builds the expense the same way as SetEnergy, using the in-time and out-time unit prices
        /// from Parameter. For a flagged meter in OUT_MODE 3 the crank parts are zeroed but are not
        /// added to the out-crank totals here.
        /// </summary>
        protected void SetExpence(int acNo, int tenantNo, int meterNo)
        {
            ExpenceEntity expence = new ExpenceEntity();
            RatioAnbunEntity ratioAnbun = CalculateData.RatioAnbunCollection.GetEntity(acNo, tenantNo);
            if (ratioAnbun != null)
            {
                expence.InTimePrice = Parameter.IN_EL_TANKA;
                expence.OutTimePrice = Parameter.OUT_EL_TANKA;
                expence.InTimeSCode = ratioAnbun.InTimeTotalOutdoor;
                expence.InTimeFan = ratioAnbun.InTimeTotalIndoor;
                expence.InTimeHeater = ratioAnbun.InTimeTotalIndoorHeater;
                expence.InTimeCrank = ratioAnbun.InTimeTotalOutdoorHeater;

                expence.OutTimeSCode = ratioAnbun.OutTimeTotalOutdoor;
                expence.OutTimeFan = ratioAnbun.OutTimeTotalIndoor;
                expence.OutTimeHeater = ratioAnbun.OutTimeTotalIndoorHeater;
                expence.OutTimeCrank = ratioAnbun.OutTimeTotalOutdoorHeater;
                if (Parameter.OUT_MODE == 3 && PulseMinusFlags.ContainsKey(meterNo) && PulseMinusFlags[meterNo])
                {
                    expence.InTimeCrank = 0;
                    expence.OutTimeCrank = 0;
                }
            }

            ResultEntity result = CalculateData.ResultCollection.GetEntity(acNo, tenantNo);
            bool isPulseMinus;
            // TryGetValue leaves isPulseMinus false when the meter has no flag, and the flag is
            // passed to both totals.
            PulseMinusFlags.TryGetValue(meterNo, out isPulseMinus);
            result.InTimeExpence = expence.InTimeTotal(isPulseMinus);
            result.OutTimeExpence = expence.OutTimeTotal(isPulseMinus);
        }

        /// <summary>
        /// Sums the outdoor heater values of every unit mapped to meterNo in WhmOutMapDef. With
        /// SUM_PLS 2 every map entry counts as meter 1; otherwise entries with meter 0 are skipped.
        /// Each matching report row adds the heater once, so a unit with two tenant rows and heater
        /// 0.5 adds 1.0.
        /// </summary>
        private float WaitPowerPerOutHeater(int meterNo)
        {
            float waitPower = 0.0f;

            foreach (WhmOutMapEntity whmOutMap in CalculateData.WhmOutMapDef)
            {
                int checkMeterNo = whmOutMap.MetorNo;
                if (Parameter.SUM_PLS == 2)
                {
                    checkMeterNo = 1;
                }
                if (checkMeterNo == meterNo && checkMeterNo != 0)
                {
                    // Type 0 entries match report rows to the outdoor map by line address, local
                    // server and interface. The heater comes from Heater1 when WhmMapSmmsi is set
                    // and from OutdoorHeater otherwise.
                    if (whmOutMap.UnitType == 0)
                    {
                        foreach (RptEntity rpt in CalculateData.RptFile)
                        {
                            AcMapEntity outdoor = CalculateData.AcMapDef.GetEntity(rpt.No);
                            if (outdoor != null)
                            {
                                if (outdoor.LineAddress == whmOutMap.LineAddress
                                    && outdoor.LocalServerNo == whmOutMap.LocalServerNo
                                    && outdoor.InterfaceNo == whmOutMap.InterfaceNo)
                                {
                                    float heater = 0.0f;
                                    if (CalculateData.WhmMapSmmsi)
                                    {
                                        heater = CalculateData.WhmMapDef.GetEntity(outdoor.No, true).Heater1;
                                    }
                                    else
                                    {
                                        heater = CalculateData.WhmMapDef.GetEntity(outdoor.No, true).OutdoorHeater;
                                    }

                                    var summaryResult = CalculateData.SumAnbun.SumAnbunDataCollection.GetEntity(rpt.No, rpt.TenantNo);

                                    // Only rows that already have a SumAnbunData entry contribute.
                                    // That entry's OutTimeOutdoor is set to the heater and then
                                    // added to the meter's total out-time.
                                    if (summaryResult != null)
                                    {
                                        CalculateData.SumAnbun.SumAnbunDataCollection.GetEntity(rpt.No, rpt.TenantNo, true).OutTimeOutdoor = heater;
                                        CalculateData.SumAnbun.SumAnbunDataCollection.GetEntity(rpt.No, rpt.TenantNo, true).SumAnbunMetorOutdoorCollection.GetEntity(meterNo).TotalOutTime += CalculateData.SumAnbun.SumAnbunDataCollection.GetEntity(rpt.No, rpt.TenantNo, true).OutTimeOutdoor;
                                        waitPower += heater;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other types find the unit through the map entry's
                        // AirCompressorLineAddress and add its heater for every report row of that
                        // unit, with no check for an existing SumAnbunData entry.
                        AcMapEntity acMap = CalculateData.AcMapDef.GetEntity(whmOutMap.AirCompressorLineAddress, true);
                        float heater = CalculateData.WhmMapDef.GetEntity(acMap.No, true).OutdoorHeater;

                        //室外機
                        var datas = CalculateData.RptFile.Where(r => r.No == acMap.No);
                        foreach (RptEntity data in datas)
                        {
                            CalculateData.SumAnbun.SumAnbunDataCollection.GetEntity(data.No, data.TenantNo, true).OutTimeOutdoor = heater;
                            CalculateData.SumAnbun.SumAnbunDataCollection.GetEntity(data.No, data.TenantNo, true).SumAnbunMetorOutdoorCollection.GetEntity(meterNo).TotalOutTime += CalculateData.SumAnbun.SumAnbunDataCollection.GetEntity(data.No, data.TenantNo, true).OutTimeOutdoor;
                            waitPower += heater;
                        }
                    }
                }
            }

            return waitPower;
        }
    }
}
