/*
 * Builds one result record per RPT record and then sums apportionment totals from those records.
 * Input clears ResultCollection, passes each RPT record through Input(rpt), and sorts the
 * collection. Input(rpt) copies identity and run-time data, counts matching outdoor meters, fills
 * four in-time and four out-time calculation values through InputUnit or InputInterface, totals
 * them through LineDataCalculater and looks up the division number. Which values get computed
 * depends on Parameter settings. InputTotal reads the totals that Input stored in
 * ResultCollection, so it only has data to work with after Input has run.
 */
using System;
using Midarel.RCS.Calculater;
using Midarel.RCS.Entity;

namespace Midarel.RCS.Calculater
{
    /// <summary>
    /// 回線データの計算を支援するやつ。
    /// </summary>
    public class LineDataHelper : AbstractEnergyCalculater
    {
        /// <summary>
        /// 回線データの計算を支援するやつのコンストラクタ。
        /// </summary>
        /// <param name="client">使用しているシステムでの按分計算Client</param>
        public LineDataHelper(AnbunClient client)
               : base(client)
        {
        }

        /// <summary>
        /// 全RPTデータから回線データを入力します。
        /// </summary>
        internal void Input()
        {
            // Cleared first, so a repeated run rebuilds the results instead of appending to those
            // of an earlier run.
            CalculateData.ResultCollection.Clear();

            foreach (RptEntity rpt in this.CalculateData.RptFile)
            {
                this.Input(rpt);
            }

            // Sorted once, after all records are added, using the result entity's own ordering.
            CalculateData.ResultCollection.Sort();
        }
        /// <summary>
        /// 入力処理をするよ！
        /// </summary>
        /// <param name="rpt">RPTデータ</param>
        internal void Input(RptEntity rpt)
        {
            // 式中の定数は資料を参考に入れています
            int meterNo = rpt.No;
            // A record numbered below 1 gets no result record at all and is left out of every
            // later total.
            if (meterNo < 1)
            {
                return;
            }

            ResultEntity addLineData = new ResultEntity();
            AcMapEntity acMapEntity = this.CalculateData.AcMapDef.GetEntity(meterNo, true);

            // テーブルから取得
            addLineData.StartDate = this.CalculateData.StartDate;
            addLineData.FinalDate = this.CalculateData.FinalDate;
            addLineData.No = meterNo;
            // Local server, interface and line address come from the AC map. They are later the
            // key for matching outdoor meters and, in Priority mode, for the total map.
            addLineData.LocalServerNo = acMapEntity.LocalServerNo;
            addLineData.InterfaceNo = acMapEntity.InterfaceNo;
            addLineData.LineAddress = acMapEntity.LineAddress;
            addLineData.TenantNo = rpt.TenantNo;

            // ===========================
            // 運転時間を算出
            // ===========================
            addLineData.InTimeOperationTime = rpt.InTimeRumTime;
            addLineData.OutTimeOperationTime = rpt.OutTimeRunTime;
            // A TOTAL_OP_TIME of 1 derives the total from its two parts, so 30 in-time plus 20
            // out-time gives 50. Any other value takes the RPT's own RunTime, which need not equal
            // that sum.
            if (Parameter.TOTAL_OP_TIME == 1)
            {
                addLineData.TotalOperationTime = addLineData.InTimeOperationTime
                                               + addLineData.OutTimeOperationTime;
            }
            else
            {
                addLineData.TotalOperationTime = rpt.RunTime;
            }

            // ---------------------------
            // 室外機台数を取得
            // ---------------------------
            int outdoorCount = 0;
            // マルチタイプの時は室外機台数を計算する
            // （ビル用マルチは音声警報信号接続の室外機を取得する）
            if (acMapEntity.UnitType == (int)DefUnitType.Multi                  // マルチの時
                || acMapEntity.UnitType == (int)DefUnitType.BuildingMultiGroup) // ビル用マルチグループの時
            {
                // Counts the WhmOutMapDef entries that share this line's local server, interface
                // and line address; two matching entries give an outdoorCount of 2. For all other
                // unit types the count stays 0.
                foreach (WhmOutMapEntity whmOut in CalculateData.WhmOutMapDef)
                {
                    if (whmOut.LocalServerNo == addLineData.LocalServerNo
                            && whmOut.InterfaceNo == addLineData.InterfaceNo
                            && whmOut.LineAddress == addLineData.LineAddress)
                    {
                        outdoorCount++;
                    }
                }
            }
            // Fetched by meter number; it supplies the meter-map coefficients that each branch
            // below passes to the calculators.
            WhmMapEntity whmMapEntity = this.CalculateData.WhmMapDef.GetEntity(meterNo, true);
            // The int unit type is cast to the enum only for the switch, while InputUnit still
            // receives the raw int value.
            DefUnitType unitTypeLow = (DefUnitType)acMapEntity.UnitType;

            // ===========================
            // 各分母の演算データを算出
            // ===========================
            // ※回線１分単位の運転積算時間からの算出した項目のみここで取得し
            // 　加算する
            switch (unitTypeLow)
            {
                // （室内機ユニットの時）-------------------------------------
                case DefUnitType.Multi:
                case DefUnitType.Custom:
                case DefUnitType.HeatExchange:
                case DefUnitType.MultiForInternal:
                case DefUnitType.CustomForInternal:
                    // These five unit types take the indoor-unit path. BuildingMultiGroup is not
                    // listed here, so it goes to InputInterface, where the outdoor count counted
                    // above is not used.
                    this.InputUnit(addLineData, whmMapEntity, rpt, acMapEntity.UnitType, ref outdoorCount);
                    break;

                // （空調ＩＦの時）-----------------------------------------
                default:
                    // Every other unit type, including a value outside the enum, is handled as an
                    // air-conditioning interface.
                    this.InputInterface(addLineData, whmMapEntity, rpt);
                    break;
            }

            // ===========================
            // 時間内＋時間帰外合計を算出
            // ===========================
            LineDataCalculater calculater = LineDataCalculater.Instance(this.Client.Debugger);
            // Totals are taken after the branch above, so they sum whatever that branch left in
            // the four in-time and four out-time values. A half that the settings skipped keeps
            // the values the new ResultEntity started with.
            ResultSubItemEntity result = addLineData.SubItem;
            result.InTimeTotal = calculater.InTime.Total(meterNo, result.InTimeCalculateData1,
                    result.InTimeCalculateData2, result.InTimeCalculateData3,
                    result.InTimeCalculateData4);
            result.OutTimeTotal = calculater.OutTime.Total(meterNo, result.OutTimeCalculateData1,
                    result.OutTimeCalculateData2, result.OutTimeCalculateData3,
                    result.OutTimeCalculateData4);

            // ===========================
            // 契約区分を取得
            // ===========================
            int tenantNo = 0;

            // 新按分マップを使用するかどうか
            if (Parameter.USE_AC_ANBUN_MAP)
            {
                // With the new map the lookup key is the meter number; with the old map it is the
                // RPT's tenant number. Either way, the only effect is to choose which tenant
                // number the division lookup uses.
                tenantNo = CalculateData.AcAnbunMapDef.GetEntity(addLineData.No, true).TenantNo;
            }
            else
            {
                // 旧按分マップは契約区分Noで検索なんだって。
                tenantNo = CalculateData.AnbunMapDef.GetEntity(addLineData.TenantNo, true).TenantNo;
            }
            // The division comes from the name definition of the chosen tenant number, not
            // directly from the RPT.
            addLineData.SubItem.DivisionNo = CalculateData.AnbunNameDef.GetEntity(tenantNo, true).TotalDivision;

            // Added unsorted; Input() sorts the collection once all records are in.
            CalculateData.ResultCollection.Add(addLineData);
        }

        /// <summary>
        /// 室内機ユニットの時間内・時間外データを算出します。
        /// </summary>
        /// <param name="addLineData">追加する回線データ</param>
        /// <param name="whmMap">按分電力量計マップ</param>
        /// <param name="rpt">RPTデータ</param>
        /// <param name="unitTypeLow">ユニット種別</param>
        /// <param name="outdoorCount">室外機台数</param>
        private void InputUnit(
            ResultEntity addLineData, WhmMapEntity whmMap, RptEntity rpt,
            int unitTypeLow, ref int outdoorCount)
        {
            // 時間内を演算
            if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.InTime]
                    != (int)DefCalcEnergyType.ProcessingTarget)
            {
                // Both checks read the in-time slot of NO_USE_PULSECOUNTER_SETTING.
                // ProcessingTarget skips only the in-time half, Nothing skips only the out-time
                // half, and any other value runs both.
                this.InputInTimeUnit(addLineData, whmMap, rpt, unitTypeLow, ref outdoorCount);
            }

            // 時間外を演算　※usePulse時は処理しない
            if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.InTime]
                != (int)DefCalcEnergyType.Nothing)
            {
                // The two halves write separate in-time and out-time fields, so their order does
                // not change the results.
                InputOutTimeUnit(addLineData, whmMap, rpt, unitTypeLow, ref outdoorCount);
            }
        }

        /// <summary>
        /// 室内機ユニットの時間内データを算出します。
        /// </summary>
        /// <param name="addLineData">追加する回線データ</param>
        /// <param name="whmMap">按分電力量計マップ</param>
        /// <param name="rpt">RPTデータ</param>
        /// <param name="unitTypeLow">ユニット種別</param>
        /// <param name="outdoorCount">室外機台数</param>
        private void InputInTimeUnit(
            ResultEntity addLineData, WhmMapEntity whmMap,
            RptEntity rpt, int unitTypeLow, ref int outdoorCount)
        {
            // Each call fetches the shared LineDataCalculater, which also resets its Debugger to
            // the client's debugger.
            LineDataCalculater calculater = LineDataCalculater.Instance(this.Client.Debugger);

            int meterNo = rpt.No;

            // In Bridge mode only run time is used: Data1 comes from the indoor fan motor and
            // Data3 from outdoor HP, both with InTimeRumTime, while Data2 and Data4 stay 0. The
            // indoor-unit slot gates each step just as it does in the normal path.
            if (Parameter.ANBUN_MODE == (int)DefCalcEnergyType.Bridge)
            { // 融合モードの時
                // 室内機
                // ファンインバータ：運転時間×按分電力量計室内機ファンモータ
                addLineData.SubItem.InTimeCalculateData1 = 0;
                addLineData.SubItem.InTimeCalculateData2 = 0;
                addLineData.SubItem.InTimeCalculateData3 = 0;
                addLineData.SubItem.InTimeCalculateData4 = 0;

                // ファンインバータ
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit]
                        != (int)DefCalcEnergyType.ProcessingTarget)
                {
                    // 融合モードで室内用ファンモータは運転時間で決める。
                    addLineData.SubItem.InTimeCalculateData1 = calculater
                            .InTime.IndoorRunTime(rpt.No, whmMap.GroupIndoorFanMotor,
                                                  rpt.InTimeRumTime);
                }

                // 室外機
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit]
                        != (int)DefCalcEnergyType.Nothing)
                {
                    // 融合モードで室外用ファン、圧縮機、熱交ヒーターは運転時間で決める。
                    // 圧縮機：運転時間×按分電力量計圧縮機
                    addLineData.SubItem.InTimeCalculateData3 = calculater
                            .InTime.OutdoorRunTime(
                                    rpt.No,
                                    whmMap.OutdoorHP,
                                    rpt.InTimeRumTime);
                }
            }
            else
            {
                // 室内機
                addLineData.SubItem.InTimeCalculateData1 = 0;
                // All four values are reset before the optional steps, so a step skipped by the
                // indoor-unit setting adds 0 to the in-time total.
                addLineData.SubItem.InTimeCalculateData2 = 0;
                addLineData.SubItem.InTimeCalculateData3 = 0;
                addLineData.SubItem.InTimeCalculateData4 = 0;

                // ファンインバータ
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit]
                        != (int)DefCalcEnergyType.ProcessingTarget)
                {
                    // 室内用のファンモータ＆ヒーターは通常のやり方
                    addLineData.SubItem.InTimeCalculateData1 = calculater
                            .InTime
                            .FanFactor(rpt.No, whmMap.GroupIndoorFanMotor, rpt.InTimeFanRunTimeConversion);

                    // 室内機ヒータ按分係数
                    addLineData.SubItem.InTimeCalculateData2 = calculater
                            .InTime.IndoorHeaterFactor(
                                    rpt.No,
                                    whmMap.GroupIndoorHeater,
                                    rpt.InTimeIndoorHeaterTime);
                }

                // 室外機
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit]
                        != (int)DefCalcEnergyType.Nothing)
                {
                    // 圧縮機按分係数
                    addLineData.SubItem.InTimeCalculateData3 = calculater
                            .InTime.CompFactor(
                                    rpt.No,
                                    whmMap.OutdoorHP,
                                    Parameter.COMP_2_KW,
                                    rpt.InTimeCompRunTimeConversion);

                    // [ビル用マルチなら数えるだけ]室外機ヒータ按分係数
                    if (unitTypeLow == (int)DefUnitType.Multi
                            || unitTypeLow == (int)DefUnitType.BuildingMultiGroup)
                    {
                        // The outdoor unit number comes from the group definition for this meter.
                        // The heater run times then come from that unit's HET record instead of
                        // from the RPT.
                        int outdoorUnitNo = this.CalculateData.AcGroupDef.GetEntity(meterNo).OutdoorNo;
                        HetEntity hetData = this.CalculateData.HetFile.GetEntity(outdoorUnitNo);
                        // If there is no HET record for that unit, Data4 stays 0 and only the
                        // compressor value is scaled below.
                        if (hetData != null)
                        {
                            addLineData.SubItem.InTimeCalculateData4 = calculater
                                    .InTime.MultiOutdoorHeaterFactor(
                                            hetData.No,
                                            whmMap.Heater1,
                                            whmMap.Heater2,
                                            whmMap.Heater3,
                                            hetData.InTimeHeaterRunTime1,
                                            hetData.InTimeHeaterRunTime2,
                                            hetData.InTimeHeaterRunTime3);
                        }
                        // ビル用マルチでの按分係数はそれぞれ
                        // 圧縮機*室外機台数、室外機ヒータ*室外機台数で算出
                        addLineData.SubItem.InTimeCalculateData3 *= outdoorCount;
                        // Data3 and Data4 are both multiplied by the number of matching outdoor
                        // meters. A compressor value of 1.5 with two meters becomes 3.0, and a
                        // count of 0 makes both values 0.
                        addLineData.SubItem.InTimeCalculateData4 *= outdoorCount;
                    }
                    else
                    {
                        // Other unit types take the outdoor heater time from the RPT itself and
                        // are not scaled by outdoorCount.
                        addLineData.SubItem.InTimeCalculateData4 = calculater
                                .InTime.CustomOutdoorHeaterFactor(
                                        rpt.No,
                                        whmMap.OutdoorHeater,
                                        rpt.InTimeOutdoorHeaterTime);
                    }
                }
            }
        }

        /// <summary>
        /// 室内機ユニットの時間外データを算出します。
        /// </summary>
        /// <param name="addLineData">追加する回線データ</param>
        /// <param name="whmMap">按分電力量計マップ</param>
        /// <param name="rpt">RPTデータ</param>
        /// <param name="unitTypeLow">ユニット種別</param>
        /// <param name="outdoorCount">室外機台数</param>
        private void InputOutTimeUnit(
            ResultEntity addLineData, WhmMapEntity whmMap, RptEntity rpt,
            int unitTypeLow, ref int outdoorCount)
        {
            // Mirrors InputInTimeUnit field for field, using the out-time RPT and HET values and
            // calculater.OutTime; the same indoor-unit setting decides which values are computed.
            LineDataCalculater calculater = LineDataCalculater.Instance(this.Client.Debugger);

            int meterNo = rpt.No;

            // Bridge mode uses OutTimeRunTime for both Data1 and Data3, while Data2 and Data4 stay
            // 0.
            if (Parameter.ANBUN_MODE == (int)DefCalcEnergyType.Bridge)
            { // 融合モードの時
                // 室内機
                // ファンインバータ：運転時間×按分電力量計室内機ファンモータ
                addLineData.SubItem.OutTimeCalculateData1 = 0;
                addLineData.SubItem.OutTimeCalculateData2 = 0;
                addLineData.SubItem.OutTimeCalculateData3 = 0;
                addLineData.SubItem.OutTimeCalculateData4 = 0;

                // ファンインバータ
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit]
                        != (int)DefCalcEnergyType.ProcessingTarget)
                {
                    // 融合モードで室内用ファンモータは運転時間で決める。
                    addLineData.SubItem.OutTimeCalculateData1 = calculater
                            .OutTime.IndoorRunTime(rpt.No, whmMap.GroupIndoorFanMotor,
                                                   rpt.OutTimeRunTime);
                }

                // 室外機
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit]
                        != (int)DefCalcEnergyType.Nothing)
                {
                    // 融合モードで室外用ファン、圧縮機、熱交ヒーターは運転時間で決める。
                    // 圧縮機：運転時間×按分電力量計圧縮機
                    addLineData.SubItem.OutTimeCalculateData3 = calculater
                            .OutTime.OutdoorRunTime(
                                    rpt.No,
                                    whmMap.OutdoorHP,
                                    rpt.OutTimeRunTime);
                }
            }
            else
            {
                // 室内機
                addLineData.SubItem.OutTimeCalculateData1 = 0;
                // Reset so that any step skipped below adds 0 to the out-time total.
                addLineData.SubItem.OutTimeCalculateData2 = 0;
                addLineData.SubItem.OutTimeCalculateData3 = 0;
                addLineData.SubItem.OutTimeCalculateData4 = 0;

                // ファンインバータ
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit]
                        != (int)DefCalcEnergyType.ProcessingTarget)
                {
                    // 室内用のファンモータ＆ヒーターは通常のやり方
                    addLineData.SubItem.OutTimeCalculateData1 = calculater
                            .OutTime.FanFactor(
                                rpt.No,
                                whmMap.GroupIndoorFanMotor,
                                rpt.OutTimeFanRunTimeConversion);

                    // 室内機ヒータ按分係数
                    addLineData.SubItem.OutTimeCalculateData2 = calculater
                            .OutTime.IndoorHeaterFactor(
                                    rpt.No,
                                    whmMap.GroupIndoorHeater,
                                    rpt.OutTimeIndoorHeaterTime);
                }

                // 室外機
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit]
                        != (int)DefCalcEnergyType.Nothing)
                {
                    // 圧縮機按分係数
                    addLineData.SubItem.OutTimeCalculateData3 = calculater
                            .OutTime.CompFactor(
                                    rpt.No,
                                    whmMap.OutdoorHP,
                                    Parameter.COMP_2_KW,
                                    rpt.OutTimeCompRunTimeConversion);

                    // [ビル用マルチなら数えるだけ]室外機ヒータ按分係数
                    if (unitTypeLow == (int)DefUnitType.Multi
                            || unitTypeLow == (int)DefUnitType.BuildingMultiGroup)
                    {
                        // Looks up the HET record the same way as the in-time path, so every line
                        // whose group points to the same outdoor unit uses that unit's heater
                        // times.
                        int outdoorUnitNo = this.CalculateData.AcGroupDef.GetEntity(meterNo).OutdoorNo;
                        HetEntity hetData = this.CalculateData.HetFile.GetEntity(outdoorUnitNo);
                        if (hetData != null)
                        {
                            addLineData.SubItem.OutTimeCalculateData4 = calculater
                                    .OutTime.MultiOutdoorHeaterFactor(
                                            hetData.No,
                                            whmMap.Heater1,
                                            whmMap.Heater2,
                                            whmMap.Heater3,
                                            hetData.OutTimeHeaterRunTime1,
                                            hetData.OutTimeHeaterRunTime2,
                                            hetData.OutTimeHeaterRunTime3);
                        }
                        // ビル用マルチでの按分係数はそれぞれ
                        // 圧縮機*室外機台数、室外機ヒータ*室外機台数で算出
                        addLineData.SubItem.OutTimeCalculateData3 *= outdoorCount;
                        // Same scaling as the in-time path: both values are multiplied by
                        // outdoorCount, so zero matching meters give 0.
                        addLineData.SubItem.OutTimeCalculateData4 *= outdoorCount;
                    }
                    else
                    {
                        // Non-multi types use the RPT's out-time outdoor heater time without
                        // scaling.
                        addLineData.SubItem.OutTimeCalculateData4 = calculater
                                .OutTime.CustomOutdoorHeaterFactor(
                                        rpt.No,
                                        whmMap.OutdoorHeater,
                                        rpt.OutTimeOutdoorHeaterTime);
                    }
                }
            }
        }

        /// <summary>
        /// 空調ＩＦの時間内・時間外データを算出します。
        /// </summary>
        /// <param name="addLineData">追加する回線データ</param>
        /// <param name="whmMap">按分電力量計マップ</param>
        /// <param name="rpt">RPTデータ</param>
        private void InputInterface(ResultEntity addLineData, WhmMapEntity whmMap,
                RptEntity rpt)
        {
            // Interface lines use only run-time factors from the interface indoor group and the
            // interface outdoor unit. Data2 and Data4 are 0 whenever their half runs, and there is
            // no Bridge-mode branch here.
            LineDataCalculater calculater = LineDataCalculater.Instance(Client.Debugger);

            // =========================
            // 時間内データ算出
            // =========================
            if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.InTime]
                != (int)DefCalcEnergyType.ProcessingTarget)
            { // 時間内データ演算

                // Reset only when the in-time half runs; with ProcessingTarget, this method leaves
                // the in-time fields untouched.
                addLineData.SubItem.InTimeCalculateData1 = 0;
                addLineData.SubItem.InTimeCalculateData2 = 0;
                addLineData.SubItem.InTimeCalculateData3 = 0;
                addLineData.SubItem.InTimeCalculateData4 = 0;

                // 室内機
                if ((Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit]
                        != (int)DefCalcEnergyType.ProcessingTarget))
                {
                    addLineData.SubItem.InTimeCalculateData1 = calculater
                            .InTime.IndoorRunTimeFactor(
                                    rpt.No,
                                    whmMap.InterfaceIndoorGroup,
                                    rpt.InTimeRumTime);
                }

                // 室外機
                if ((Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit]
                        != (int)DefCalcEnergyType.Nothing))
                {
                    addLineData.SubItem.InTimeCalculateData3 = calculater
                            .InTime.OutdoorRunTimeFactor(
                                    rpt.No,
                                    whmMap.InterfaceOutdoorUnit,
                                    rpt.InTimeRumTime);
                    // InTimeCalculateData4は0を代入
                }
            }

            // =========================
            // 時間外データ算出
            // =========================
            if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.InTime]
                != (int)DefCalcEnergyType.Nothing) /*時間外データ演算*/
            {
                // The out-time half is gated by the same in-time slot of the setting, and Nothing
                // skips it.
                addLineData.SubItem.OutTimeCalculateData1 = 0;
                addLineData.SubItem.OutTimeCalculateData2 = 0;
                addLineData.SubItem.OutTimeCalculateData3 = 0;
                addLineData.SubItem.OutTimeCalculateData4 = 0;

                // 室内機
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit] != (int)DefCalcEnergyType.ProcessingTarget)
                {
                    addLineData.SubItem.OutTimeCalculateData1 = calculater
                            .OutTime.IndoorRunTimeFactor(
                                    rpt.No,
                                    whmMap.InterfaceIndoorGroup,
                                    rpt.OutTimeRunTime);
                }
                // 室外機
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.IndoorUnit] != (int)DefCalcEnergyType.Nothing)
                {
                    addLineData.SubItem.OutTimeCalculateData3 = calculater
                            .OutTime.OutdoorRunTimeFactor(
                                    rpt.No,
                                    whmMap.InterfaceOutdoorUnit,
                                    rpt.OutTimeRunTime);
                    // OutTimeCalculateData4は0を代入
                }
            }
        }

        /// <summary>
        /// 按分合計マップを設定します。
        /// </summary>
        internal void InputTotal()
        {
            // The parameterless form always clears the collection before summing.
            InputTotal(true);
        }

        /// <summary>
        /// 按分合計マップを設定します。
        /// </summary>
        /// <param name="initialize">Trueで初期化する。</param>
        internal void InputTotal(bool initialize)
        {
            // Passing false keeps the entries already in AnbunTotalCollection and passes this
            // run's totals on top of them.
            if (initialize)
            {
                CalculateData.AnbunTotalCollection.Clear();
            }

            foreach (ResultEntity result in CalculateData.ResultCollection)
            {
                // With the out-time slot set to Priority, each line's total is keyed by its own
                // server, interface and address; otherwise every line goes under the single key 1,
                // 1, 1. Each total is the line's in-time plus out-time total, so 4.0 and 1.5 give
                // 5.5.
                if (Parameter.NO_USE_PULSECOUNTER_SETTING[(int)DefPowerType.OutTime]
                    == (int)DefCalcEnergyType.Priority)
                {
                    CalculateData.AnbunTotalCollection.SetAnbunTotal(
                           result.LocalServerNo,
                           result.InterfaceNo,
                           result.LineAddress,
                           result.SubItem.InTimeTotal
                                   + result.SubItem.OutTimeTotal);
                }
                else
                {
                    // All lines share one key here, so they feed one combined entry.
                    CalculateData.AnbunTotalCollection.SetAnbunTotal(1, 1, 1, result.SubItem.InTimeTotal + result.SubItem.OutTimeTotal);
                }
            }
        }
    }
}
