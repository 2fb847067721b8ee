/*
 * Derives per-meter pulse totals from the meter file and then spreads one meter's pulses over the
 * report entries in proportion to their apportioning factors. GetSummary walks every meter in
 * CalculateData.WhmFile and converts its raw pulse count with a multiplier chosen by
 * Parameter.GET_PLS. When Parameter.OUT_MODE is 3 it subtracts heater totals, and it records the
 * result in the shared SumAnbun and OutCrank collections, creating missing entries as it goes.
 * CalculateEnergy handles one meter: it uses the ratio calculators and PulseCalculater to write
 * in-hours and out-of-hours shares into RatioAnbun entities and adds them to each entry's running
 * totals. Both methods change CalculateData, and GetSummary also sets Client.PulseMinusFlags.
 */
using System.Collections.Generic;
using Midarel.RCS.Entity;
using VALRIVIA.Framework.Util;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 積算値計算機です。
    /// </summary>
    public class PulseHelper : AbstractEnergyCalculater
    {
        #region コンストラクタ
        /// <summary>
        /// 積算値計算機のオブジェクトを初期化します。
        /// </summary>
        /// <param name="client">クライアント</param>
        public PulseHelper(AnbunClient client) : base(client) { }
        #endregion

        #region メソッド
        /// <summary>
        /// 積算値を取得します。
        /// </summary>
        public List<float> GetSummary()
        {
            // Holds one entry per meter in WhmFile order, while upr keeps their running sum.
            List<float> up = new List<float>();
            float upr = 0;
            // The loop is index-based so the private overload can use the index to pick the
            // Client.PulseMinusFlags slot.
            for (int i = 0; i <= CalculateData.WhmFile.Count - 1; i++)
            {
                up.Add(GetSummary(i));
                upr += up[i];
            }

            // With SUM_PLS 2 the per-meter values collapse into a single total, e.g. [3, 5]
            // becomes [8]. Otherwise the per-meter list is returned.
            if (Parameter.SUM_PLS == 2) up = new List<float> { upr };

            return up;
        }

        /// <summary>
        /// Returns the pulse value for the meter at index and updates that meter's
        /// SumAnbunTotalEntity and OutCrankMetorEntity as side effects. It returns 0 when the meter
        /// has no WhmFile entity or when SUM_PLS is neither 1 nor 2.
        /// </summary>
        private float GetSummary(int index)
        {
            // 電力量計番号を取得
            int whmNo = CalculateData.WhmFile[index].MeterNo;

            // 室外機能力除算
            SumAnbunTotalEntity sat = CalculateData.SumAnbun.SumAnbunTotalCollection.GetEntity(whmNo);
            // The total entity is created on demand so the later steps can always write TotalPulse
            // for this meter.
            if (sat == null)
            {
                sat = new SumAnbunTotalEntity(whmNo);
                CalculateData.SumAnbun.SumAnbunTotalCollection.Add(sat);
            }

            // 室内機が非接続
            if (CalculateData.WhmFile.GetEntity(whmNo) == null)
            {
                // Only the per-meter mode resets the stored total. Other modes leave any
                // accumulated TotalPulse as it is.
                if (Parameter.SUM_PLS == 1)
                {
                    // パルス積算値系：室外機能力除算=0 
                    sat.TotalPulse = 0;
                }
                // 室外ヒータパルス=0
                return 0;
            }

            //----------------------------------------
            // パルス積算値＝電力量パルス値 × パルス定数
            //----------------------------------------
            float up = 0;

            // パルス乗数
            float ps = 0;

            // パルス定数変更あり
            if (Parameter.GET_PLS)
            {
                // With GET_PLS on, a meter missing from WhmChanelDef keeps a multiplier of 0, so
                // its pulse value starts at 0 before any heater subtraction.
                if (CalculateData.WhmChanelDef.GetEntity(whmNo) != null)
                {
                    ps = CalculateData.WhmChanelDef.GetEntity(whmNo, true).Pulse;
                }
            }
            else
            {
                // With GET_PLS off, every meter uses the same constant multiplier.
                ps = (float)Parameter.PLS_CONST;
            }

            // Gets or creates the meter's heater totals. The collection is re-sorted after each
            // insertion.
            OutCrankMetorEntity ocme = CalculateData.OutCrank.MetorCollection.GetEntity(whmNo);
            if (ocme == null)
            {
                ocme = new OutCrankMetorEntity(whmNo);
                CalculateData.OutCrank.MetorCollection.Add(ocme);
                CalculateData.OutCrank.MetorCollection.Sort();
            }

            switch (Parameter.SUM_PLS)
            {
                // Per-meter mode. The meter's minus flag at index + 1 is cleared first and may be
                // set again below.
                case 1:
                    // パルス積算値：ヒータあり（室外機毎集計）
                    Client.PulseMinusFlags[index + 1] = false;
                    // Raw pulse count times the multiplier, e.g. 250 pulses * 0.4 = 100.
                    up = CalculateData.WhmFile.GetEntity(whmNo, true).Pulse * ps;
                    // OUT_MODE 3 removes the heater totals already recorded for this meter.
                    if (Parameter.OUT_MODE == 3)
                    {
                        // Example: 100 - 30 = 70 is kept. A negative difference is never stored;
                        // the branch below zeroes up instead.
                        float tmp = up - ocme.AllTimeHeaterTotal;
                        if (tmp >= 0)
                        {
                            up = tmp;
                        }
                        else
                        {
                            // Marks this meter's slot to show that its pulse value fell below the
                            // heater total.
                            Client.PulseMinusFlags[index + 1] = true;
                            // With AllTimeHeaterTotal at 0, a negative tmp means up itself is
                            // negative. That value is added to OutTimeHeaterTotal, and
                            // AllTimeHeaterTotal is rebuilt from the in-hours and out-of-hours
                            // parts.
                            if (ocme.AllTimeHeaterTotal == 0)
                            {
                                ocme.OutTimeHeaterTotal += up;
                                ocme.AllTimeHeaterTotal = ocme.InTimeHeaterTotal + ocme.OutTimeHeaterTotal;

                                up = 0;
                            }
                            else
                            {
                                // Both heater totals are scaled by up / AllTimeHeaterTotal so they
                                // keep their proportions and sum to up. Example: In 40, Out 60,
                                // All 100 and up 60 give In 24, Out 36 and All 60. up itself is
                                // then zeroed.
                                ocme.InTimeHeaterTotal = (up * ocme.InTimeHeaterTotal) /
                                                         ocme.AllTimeHeaterTotal;
                                ocme.OutTimeHeaterTotal = (up * ocme.OutTimeHeaterTotal) /
                                                          ocme.AllTimeHeaterTotal;
                                ocme.AllTimeHeaterTotal = ocme.InTimeHeaterTotal + ocme.OutTimeHeaterTotal;
                                up = 0;
                            }
                        }
                        // Rounds to zero decimals, and only inside OUT_MODE 3.
                        if (Parameter.HET_WHM_ROUND == 2) //四捨五入
                        {
                            up = System.Convert.ToSingle(NumberUtils.RoundHarf(up, 0));
                        }
                    }
                    // Assigned rather than added, so each call overwrites the meter's stored
                    // total.
                    sat.TotalPulse = up;
                    break;

                // Total mode. Only meters found in WhmMapDef or WhmOutMapDef contribute; the
                // others return 0 and leave TotalPulse untouched.
                case 2:
                    // □ パルス積算値：なし（台数全部の集計）
                    if (IsMeterConnected(whmNo))
                    {
                        up += CalculateData.WhmFile.GetEntity(whmNo, true).Pulse * ps;
                        if (Parameter.OUT_MODE == 3)
                        {
                            // There is no floor at zero as in case 1, so up can go negative. The
                            // single flag at index 1 is cleared whatever the sign.
                            up -= ocme.AllTimeHeaterTotal;
                            Client.PulseMinusFlags[1] = false;
                            if (Parameter.HET_WHM_ROUND == 2) //四捨五入
                            {
                                up = System.Convert.ToSingle(NumberUtils.RoundHarf(up, 0));
                            }
                        }
                        // Added rather than assigned, so TotalPulse grows with each call for this
                        // meter.
                        CalculateData.SumAnbun.SumAnbunTotalCollection.GetEntity(whmNo).TotalPulse += up;

                    }

                    break;
            }

            // Outside modes 1 and 2 nothing is computed and up is still 0.
            return up;
        }


        /// <summary>
        /// 電力量計ごとの按分比率データを算出します。
        /// </summary>
        /// <param name="meterNo">室内機電力量計番号</param>
        /// <param name="factorSummary">時間外室内按分係数合計</param>
        /// <param name="pulseSummary">パルス積算値</param>
        public void CalculateEnergy(int meterNo, float factorSummary, float pulseSummary)
        {
            // 時間内室内按分係数比率の算出クラス
            InTimeRatioCalculater inTimeRatio = InTimeRatioCalculater.Instance(Client.Debugger);

            // 時間外室内按分係数比率の算出クラス
            OutTimeRatioCalculater outTimeRatio = OutTimeRatioCalculater.Instance(Client.Debugger);

            // パルス計算機
            PulseCalculater pulse = PulseCalculater.Instance(Client.Debugger);

            // Every report entry is visited. Entries with no sums for this meter still get ratio
            // entities for it, without new values.
            foreach (RptEntity rpt in CalculateData.RptFile)
            {
                SumAnbunDataEntity sumAnbunData = CalculateData.SumAnbun.SumAnbunDataCollection.GetEntity(rpt.No, rpt.TenantNo, true);
                RatioAnbunEntity ratioAnbun = CalculateData.RatioAnbunCollection.GetEntity(rpt.No, rpt.TenantNo);
                // The first visit to an entry creates its RatioAnbunEntity and copies the
                // operating times from the summed data. Later calls reuse that entity and its
                // running totals.
                if (ratioAnbun == null)
                {
                    ratioAnbun = new RatioAnbunEntity(rpt.No, rpt.TenantNo)
                    {
                        InTimeOperationTime = sumAnbunData.InTimeOperationTime,
                        OutTimeOperationTime = sumAnbunData.OutTimeOperationTime,
                        TotalOperationTime = sumAnbunData.TotalOperationTime
                    };
                    CalculateData.RatioAnbunCollection.Add(ratioAnbun);
                }
                // Get or create, so each entry has an indoor ratio entity for this meter even when
                // no indoor sums exist.
                RatioAnbunMetorEntity ratioIndoor = ratioAnbun.RatioAnbunMeterIndoorCollection.GetEntity(meterNo);
                if (ratioIndoor == null)
                {
                    ratioIndoor = new RatioAnbunMetorEntity(meterNo);
                    ratioAnbun.RatioAnbunMeterIndoorCollection.Add(ratioIndoor);
                }
                // Only entries with indoor sums for this meter receive computed shares.
                SumAnbunMetorEntity sumIndoor = sumAnbunData.SumAnbunMetorIndoorCollection.GetEntity(meterNo);
                if (sumIndoor != null)
                {
                    float ratio = 0;
                    // All four shares divide by the same factorSummary and multiply by the same
                    // pulseSummary; only the numerator changes.
                    ratio = inTimeRatio.IndoorFactorRatio(meterNo, sumIndoor.TotalInTime, factorSummary);
                    ratioIndoor.InTimeRatio = pulse.InTime.IndoorPulse(meterNo, ratio, pulseSummary);

                    ratio = inTimeRatio.IndoorHeaterFactorRatio(meterNo, sumIndoor.TotalInTimeHeater, factorSummary);
                    ratioIndoor.InTimeHeaterRatio = pulse.InTime.IndoorHeaterPulse(meterNo, ratio, pulseSummary);

                    // Example: TotalOutTime 30, factorSummary 120 and pulseSummary 400 give a
                    // ratio of 0.25, then 100 pulses. A factorSummary that is not positive gives
                    // 0.
                    ratio = outTimeRatio.IndoorFactorRatio(meterNo, sumIndoor.TotalOutTime, factorSummary);
                    ratioIndoor.OutTimeRatio = pulse.OutTime.IndoorPulse(meterNo, ratio, pulseSummary);

                    ratio = outTimeRatio.IndoorHeaterFactorRatio(meterNo, sumIndoor.TotalOutTimeHeater, factorSummary);
                    ratioIndoor.OutTimeHeaterRatio = pulse.OutTime.IndoorHeaterPulse(meterNo, ratio, pulseSummary);

                    // The totals are added to, so they sum over every meter passed to
                    // CalculateEnergy for this entry. Calling twice with the same meter counts
                    // that meter twice.
                    ratioAnbun.InTimeTotalIndoor += ratioIndoor.InTimeRatio;
                    ratioAnbun.InTimeTotalIndoorHeater += ratioIndoor.InTimeHeaterRatio;
                    ratioAnbun.OutTimeTotalIndoor += ratioIndoor.OutTimeRatio;
                    ratioAnbun.OutTimeTotalIndoorHeater += ratioIndoor.OutTimeHeaterRatio;
                }
                // The outdoor side mirrors the indoor side, using the outdoor collections and the
                // outdoor ratio and pulse methods.
                RatioAnbunMetorEntity ratioOutdoor = ratioAnbun.RatioAnbunMeterOutdoorCollection.GetEntity(meterNo);
                if (ratioOutdoor == null)
                {
                    ratioOutdoor = new RatioAnbunMetorEntity(meterNo);
                    ratioAnbun.RatioAnbunMeterOutdoorCollection.Add(ratioOutdoor);
                }
                SumAnbunMetorEntity sumOutdoor = sumAnbunData.SumAnbunMetorOutdoorCollection.GetEntity(meterNo);
                if (sumOutdoor != null)
                {
                    float ratio = 0;
                    ratio = inTimeRatio.OutdoorFactorRatio(meterNo, sumOutdoor.TotalInTime, factorSummary);
                    ratioOutdoor.InTimeRatio = pulse.InTime.OutdoorPulse(meterNo, ratio, pulseSummary);

                    ratio = inTimeRatio.OutdoorHeaterFactorRatio(meterNo, sumOutdoor.TotalInTimeHeater, factorSummary);
                    ratioOutdoor.InTimeHeaterRatio = pulse.InTime.OutdoorHeaterPulse(meterNo, ratio, pulseSummary);

                    ratio = outTimeRatio.OutdoorFactorRatio(meterNo, sumOutdoor.TotalOutTime, factorSummary);
                    ratioOutdoor.OutTimeRatio = pulse.OutTime.OutdoorPulse(meterNo, ratio, pulseSummary);

                    ratio = outTimeRatio.OutdoorHeaterFactorRatio(meterNo, sumOutdoor.TotalOutTimeHeater, factorSummary);
                    ratioOutdoor.OutTimeHeaterRatio = pulse.OutTime.OutdoorHeaterPulse(meterNo, ratio, pulseSummary);


                    // The outdoor totals accumulate per entry in the same way as the indoor totals
                    // above.
                    ratioAnbun.InTimeTotalOutdoor += ratioOutdoor.InTimeRatio;
                    ratioAnbun.InTimeTotalOutdoorHeater += ratioOutdoor.InTimeHeaterRatio;
                    ratioAnbun.OutTimeTotalOutdoor += ratioOutdoor.OutTimeRatio;
                    ratioAnbun.OutTimeTotalOutdoorHeater += ratioOutdoor.OutTimeHeaterRatio;
                }
            }
        }

        /// <summary>
        /// 室内機電力量計番号から接続状況を判定する
        /// </summary>
        /// <param name="meterNo">室内機電力量計番号</param>
        private bool IsMeterConnected(int meterNo)
        {
            // Scans the indoor map first and then the outdoor map; the first match returns true.
            foreach (WhmMapEntity indoorConnection in CalculateData.WhmMapDef)
            {
                if (indoorConnection.MeterNo == meterNo)
                {
                    return true;
                }
            }
            foreach (WhmOutMapEntity outdoorConnection in CalculateData.WhmOutMapDef)
            {
                if (outdoorConnection.MetorNo == meterNo)
                {
                    return true;
                }
            }
            // A meter that appears in neither map counts as not connected.
            return false;

        }
        #endregion
    }
}
