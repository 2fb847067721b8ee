namespace Midarel.RCS
{
    partial class SystemListWindow
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemCategory");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemModel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IpAddress");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ScheduleTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ScheduleDay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AutoDownload");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadStartTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DataDirectory");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReportDirectory");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListOperationTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListElectricEnergy");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListChargeAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListIncludingTax");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListInTimeView");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListOutTimeView");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary1OperationTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary1ElectricEnergy");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary1ChargeAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary1IncludingTax");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary1InTimeView");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary1OutTimeView");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary2OperationTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary2ElectricEnergy");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary2ChargeAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary2IncludingTax");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary2InTimeView");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary2OutTimeView");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary1GroupKey1", -1, 47581797);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary1GroupKey2", -1, 43410907);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary2GroupKey1", -1, 35730532);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Summary2GroupKey2", -1, 35748844);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrimaryCurrency", -1, 43274751);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuxiliaryCurrencyUnit", -1, 4887407);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TaxRate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DivideResult", -1, 43352313);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DivideMethod", -1, 43471469);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PowerMeter", -1, 43525126);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TopWeekday", -1, 43558407);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TopMonth", -1, 43586766);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateFormatType", -1, 5765297);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Item", 121976001);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("List", 121976002);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Summary1", 121976003);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Summary2", 121976004);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("GroupKey1", 121976005);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("GroupKey2", 121976006);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(47581797);
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(43410907);
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(35730532);
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(35748844);
            Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(43274751);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList6 = new Infragistics.Win.ValueList(43352313);
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList7 = new Infragistics.Win.ValueList(43471469);
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList8 = new Infragistics.Win.ValueList(43525126);
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList9 = new Infragistics.Win.ValueList(43558407);
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList10 = new Infragistics.Win.ValueList(43586766);
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList11 = new Infragistics.Win.ValueList(4887407);
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList12 = new Infragistics.Win.ValueList(5765297);
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemCategory");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemModel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IpAddress");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ScheduleTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ScheduleDay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AutoDownload");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DownloadStartTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DataDirectory");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ReportDirectory");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ListOperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ListElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ListChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ListIncludingTax");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ListInTimeView");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ListOutTimeView");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary1OperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary1ElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary1ChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary1IncludingTax");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary1InTimeView");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary1OutTimeView");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary2OperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary2ElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary2ChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary2IncludingTax");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary2InTimeView");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary2OutTimeView");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary1GroupKey1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary1GroupKey2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary2GroupKey1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Summary2GroupKey2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PrimaryCurrency");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AuxiliaryCurrencyUnit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TaxRate");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DivideResult");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DivideMethod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PowerMeter");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TopWeekday");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TopMonth");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DateFormatType");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time", -1, 52663079);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitPrice");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList13 = new Infragistics.Win.ValueList(52663079);
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemName");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemCategory", -1, 50256266);
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemModel", -1, 50342657);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IpAddress");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AutoDownload");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadStartTime");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateFormatType", -1, 6568297);
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList14 = new Infragistics.Win.ValueList(6568297);
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemCategory");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemModel");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IpAddress");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AutoDownload");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DownloadStartTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DateFormatType");
            this.AutoDownloadCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.EditingOperationTimeCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.EditingElectricEnergyCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.EditingChargeAmountCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.EditingIncludingTaxCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.EditingInTimeViewCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.EditingOutTimeViewCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.MasterToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.MasterStatusStrip = new System.Windows.Forms.StatusStrip();
            this.VerticalPanel = new System.Windows.Forms.Panel();
            this.VerticalGridPanel = new System.Windows.Forms.Panel();
            this.VerticalGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.VerticalGridDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ChargingUnitPricePanel = new System.Windows.Forms.Panel();
            this.ChargingUnitPriceGroupBox = new System.Windows.Forms.GroupBox();
            this.ChargingUnitPriceGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.HorizontalPanel = new System.Windows.Forms.Panel();
            this.HorizontalGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.HorizontalGridDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.MasterMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditEditToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.EditToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EditDeleteToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MasterToolStrip = new System.Windows.Forms.ToolStrip();
            this.CreateToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.EditToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.ToolbarToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.HorizontalToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.VerticalToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.PreviousToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.NextToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.AutoDownloadCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingOperationTimeCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingElectricEnergyCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingChargeAmountCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingIncludingTaxCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingInTimeViewCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingOutTimeViewCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).BeginInit();
            this.MasterToolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.MasterToolStripContainer.ContentPanel.SuspendLayout();
            this.MasterToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.MasterToolStripContainer.SuspendLayout();
            this.VerticalPanel.SuspendLayout();
            this.VerticalGridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalGridDataSource)).BeginInit();
            this.ChargingUnitPricePanel.SuspendLayout();
            this.ChargingUnitPriceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChargingUnitPriceGrid)).BeginInit();
            this.HorizontalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalGridDataSource)).BeginInit();
            this.MasterMenuStrip.SuspendLayout();
            this.MasterToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoDownloadCheckEditor
            // 
            this.AutoDownloadCheckEditor.Location = new System.Drawing.Point(34, 20);
            this.AutoDownloadCheckEditor.Name = "AutoDownloadCheckEditor";
            this.AutoDownloadCheckEditor.Size = new System.Drawing.Size(120, 20);
            this.AutoDownloadCheckEditor.TabIndex = 13;
            this.AutoDownloadCheckEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // EditingOperationTimeCheckEditor
            // 
            this.EditingOperationTimeCheckEditor.Location = new System.Drawing.Point(34, 59);
            this.EditingOperationTimeCheckEditor.Name = "EditingOperationTimeCheckEditor";
            this.EditingOperationTimeCheckEditor.Size = new System.Drawing.Size(120, 20);
            this.EditingOperationTimeCheckEditor.TabIndex = 12;
            this.EditingOperationTimeCheckEditor.Text = "運転時間";
            this.EditingOperationTimeCheckEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // EditingElectricEnergyCheckEditor
            // 
            this.EditingElectricEnergyCheckEditor.Location = new System.Drawing.Point(147, 59);
            this.EditingElectricEnergyCheckEditor.Name = "EditingElectricEnergyCheckEditor";
            this.EditingElectricEnergyCheckEditor.Size = new System.Drawing.Size(120, 20);
            this.EditingElectricEnergyCheckEditor.TabIndex = 10;
            this.EditingElectricEnergyCheckEditor.Text = "電力量";
            this.EditingElectricEnergyCheckEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // EditingChargeAmountCheckEditor
            // 
            this.EditingChargeAmountCheckEditor.Location = new System.Drawing.Point(248, 59);
            this.EditingChargeAmountCheckEditor.Name = "EditingChargeAmountCheckEditor";
            this.EditingChargeAmountCheckEditor.Size = new System.Drawing.Size(120, 20);
            this.EditingChargeAmountCheckEditor.TabIndex = 8;
            this.EditingChargeAmountCheckEditor.Text = "課金金額";
            this.EditingChargeAmountCheckEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // EditingIncludingTaxCheckEditor
            // 
            this.EditingIncludingTaxCheckEditor.Location = new System.Drawing.Point(34, 126);
            this.EditingIncludingTaxCheckEditor.Name = "EditingIncludingTaxCheckEditor";
            this.EditingIncludingTaxCheckEditor.Size = new System.Drawing.Size(120, 20);
            this.EditingIncludingTaxCheckEditor.TabIndex = 6;
            this.EditingIncludingTaxCheckEditor.Text = "税込金額";
            this.EditingIncludingTaxCheckEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // EditingInTimeViewCheckEditor
            // 
            this.EditingInTimeViewCheckEditor.Location = new System.Drawing.Point(147, 126);
            this.EditingInTimeViewCheckEditor.Name = "EditingInTimeViewCheckEditor";
            this.EditingInTimeViewCheckEditor.Size = new System.Drawing.Size(120, 20);
            this.EditingInTimeViewCheckEditor.TabIndex = 4;
            this.EditingInTimeViewCheckEditor.Text = "時間内表示";
            this.EditingInTimeViewCheckEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // EditingOutTimeViewCheckEditor
            // 
            this.EditingOutTimeViewCheckEditor.Location = new System.Drawing.Point(248, 126);
            this.EditingOutTimeViewCheckEditor.Name = "EditingOutTimeViewCheckEditor";
            this.EditingOutTimeViewCheckEditor.Size = new System.Drawing.Size(120, 20);
            this.EditingOutTimeViewCheckEditor.TabIndex = 2;
            this.EditingOutTimeViewCheckEditor.Text = "時間外表示";
            this.EditingOutTimeViewCheckEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // MasterToolStripContainer
            // 
            // 
            // MasterToolStripContainer.BottomToolStripPanel
            // 
            this.MasterToolStripContainer.BottomToolStripPanel.Controls.Add(this.MasterStatusStrip);
            // 
            // MasterToolStripContainer.ContentPanel
            // 
            this.MasterToolStripContainer.ContentPanel.Controls.Add(this.VerticalPanel);
            this.MasterToolStripContainer.ContentPanel.Controls.Add(this.HorizontalPanel);
            this.MasterToolStripContainer.ContentPanel.Size = new System.Drawing.Size(664, 339);
            this.MasterToolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MasterToolStripContainer.LeftToolStripPanelVisible = false;
            this.MasterToolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.MasterToolStripContainer.Name = "MasterToolStripContainer";
            this.MasterToolStripContainer.RightToolStripPanelVisible = false;
            this.MasterToolStripContainer.Size = new System.Drawing.Size(664, 412);
            this.MasterToolStripContainer.TabIndex = 0;
            // 
            // MasterToolStripContainer.TopToolStripPanel
            // 
            this.MasterToolStripContainer.TopToolStripPanel.Controls.Add(this.MasterMenuStrip);
            this.MasterToolStripContainer.TopToolStripPanel.Controls.Add(this.MasterToolStrip);
            // 
            // MasterStatusStrip
            // 
            this.MasterStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterStatusStrip.Location = new System.Drawing.Point(0, 0);
            this.MasterStatusStrip.Name = "MasterStatusStrip";
            this.MasterStatusStrip.Size = new System.Drawing.Size(664, 22);
            this.MasterStatusStrip.TabIndex = 0;
            // 
            // VerticalPanel
            // 
            this.VerticalPanel.Controls.Add(this.VerticalGridPanel);
            this.VerticalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VerticalPanel.Location = new System.Drawing.Point(0, 0);
            this.VerticalPanel.Name = "VerticalPanel";
            this.VerticalPanel.Size = new System.Drawing.Size(664, 339);
            this.VerticalPanel.TabIndex = 1;
            // 
            // VerticalGridPanel
            // 
            this.VerticalGridPanel.Controls.Add(this.VerticalGrid);
            this.VerticalGridPanel.Controls.Add(this.AutoDownloadCheckEditor);
            this.VerticalGridPanel.Controls.Add(this.EditingOutTimeViewCheckEditor);
            this.VerticalGridPanel.Controls.Add(this.ChargingUnitPricePanel);
            this.VerticalGridPanel.Controls.Add(this.EditingInTimeViewCheckEditor);
            this.VerticalGridPanel.Controls.Add(this.EditingIncludingTaxCheckEditor);
            this.VerticalGridPanel.Controls.Add(this.EditingChargeAmountCheckEditor);
            this.VerticalGridPanel.Controls.Add(this.EditingElectricEnergyCheckEditor);
            this.VerticalGridPanel.Controls.Add(this.EditingOperationTimeCheckEditor);
            this.VerticalGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VerticalGridPanel.Location = new System.Drawing.Point(0, 0);
            this.VerticalGridPanel.Name = "VerticalGridPanel";
            this.VerticalGridPanel.Padding = new System.Windows.Forms.Padding(5);
            this.VerticalGridPanel.Size = new System.Drawing.Size(664, 339);
            this.VerticalGridPanel.TabIndex = 6;
            // 
            // VerticalGrid
            // 
            this.VerticalGrid.DataSource = this.VerticalGridDataSource;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.VerticalGrid.DisplayLayout.Appearance = appearance5;
            ultraGridBand1.CardSettings.AutoFit = true;
            ultraGridBand1.CardSettings.ShowCaption = false;
            ultraGridBand1.CardSettings.Style = Infragistics.Win.UltraWinGrid.CardStyle.StandardLabels;
            ultraGridBand1.CardView = true;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "システム名";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "種類";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "形名";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "IP アドレス";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn4.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn4.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn4.MaskInput = "nnn\\.nnn\\.nnn\\.nnn";
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "締め時刻";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn5.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn5.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn5.MaskInput = "hh:mm";
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.Caption = "締め日";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.EditorComponent = this.AutoDownloadCheckEditor;
            ultraGridColumn7.Header.Caption = "自動ダウンロード";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn8.Header.Caption = "自動ダウンロードの時刻";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn8.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn8.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn8.MaskInput = "hh:mm";
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn9.Header.Caption = "データ保存フォルダ";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn10.Header.Caption = "月報保存フォルダ";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.EditorComponent = this.EditingOperationTimeCheckEditor;
            ultraGridColumn11.Header.Caption = "運転時間";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn11.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn11.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.EditorComponent = this.EditingElectricEnergyCheckEditor;
            ultraGridColumn12.Header.Caption = "電力量";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn12.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn12.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn13.EditorComponent = this.EditingChargeAmountCheckEditor;
            ultraGridColumn13.Header.Caption = "課金金額";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn13.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn13.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn14.EditorComponent = this.EditingIncludingTaxCheckEditor;
            ultraGridColumn14.Header.Caption = "税込金額";
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn14.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn14.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn15.EditorComponent = this.EditingInTimeViewCheckEditor;
            ultraGridColumn15.Header.Caption = "時間内表示";
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn15.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn15.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn15.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn16.EditorComponent = this.EditingOutTimeViewCheckEditor;
            ultraGridColumn16.Header.Caption = "時間外表示";
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn16.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn16.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn16.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn17.EditorComponent = this.EditingOperationTimeCheckEditor;
            ultraGridColumn17.Header.Caption = "運転時間";
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn17.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn17.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn17.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.EditorComponent = this.EditingElectricEnergyCheckEditor;
            ultraGridColumn18.Header.Caption = "電力量";
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn18.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn18.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn19.EditorComponent = this.EditingChargeAmountCheckEditor;
            ultraGridColumn19.Header.Caption = "課金金額";
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn19.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn19.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn19.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn20.EditorComponent = this.EditingIncludingTaxCheckEditor;
            ultraGridColumn20.Header.Caption = "税込価格";
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn20.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn20.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn21.EditorComponent = this.EditingInTimeViewCheckEditor;
            ultraGridColumn21.Header.Caption = "時間内表示";
            ultraGridColumn21.Header.VisiblePosition = 20;
            ultraGridColumn21.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn21.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn21.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.EditorComponent = this.EditingOutTimeViewCheckEditor;
            ultraGridColumn22.Header.Caption = "時間外表示";
            ultraGridColumn22.Header.VisiblePosition = 21;
            ultraGridColumn22.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn22.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn22.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.EditorComponent = this.EditingOperationTimeCheckEditor;
            ultraGridColumn23.Header.Caption = "運転時間";
            ultraGridColumn23.Header.VisiblePosition = 22;
            ultraGridColumn23.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn23.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn23.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn24.EditorComponent = this.EditingElectricEnergyCheckEditor;
            ultraGridColumn24.Header.Caption = "電力量";
            ultraGridColumn24.Header.VisiblePosition = 23;
            ultraGridColumn24.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn24.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn24.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn25.EditorComponent = this.EditingChargeAmountCheckEditor;
            ultraGridColumn25.Header.Caption = "課金金額";
            ultraGridColumn25.Header.VisiblePosition = 24;
            ultraGridColumn25.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn25.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn25.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn25.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn25.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn25.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn26.EditorComponent = this.EditingIncludingTaxCheckEditor;
            ultraGridColumn26.Header.Caption = "税込価格";
            ultraGridColumn26.Header.VisiblePosition = 25;
            ultraGridColumn26.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn26.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn26.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn26.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn26.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn26.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn26.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn26.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn27.EditorComponent = this.EditingInTimeViewCheckEditor;
            ultraGridColumn27.Header.Caption = "時間内表示";
            ultraGridColumn27.Header.VisiblePosition = 26;
            ultraGridColumn27.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn27.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn27.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn27.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn27.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn27.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn27.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn27.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn28.EditorComponent = this.EditingOutTimeViewCheckEditor;
            ultraGridColumn28.Header.Caption = "時間外表示";
            ultraGridColumn28.Header.VisiblePosition = 27;
            ultraGridColumn28.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn28.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn28.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn28.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn28.RowLayoutColumnInfo.ParentGroupKey = "Item";
            ultraGridColumn28.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn28.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn29.Header.Caption = "分類項目-1";
            ultraGridColumn29.Header.VisiblePosition = 29;
            ultraGridColumn29.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn29.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn29.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn29.RowLayoutColumnInfo.ParentGroupIndex = 4;
            ultraGridColumn29.RowLayoutColumnInfo.ParentGroupKey = "GroupKey1";
            ultraGridColumn29.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn29.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn29.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn30.Header.Caption = "分類項目-2";
            ultraGridColumn30.Header.VisiblePosition = 31;
            ultraGridColumn30.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn30.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn30.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn30.RowLayoutColumnInfo.ParentGroupIndex = 5;
            ultraGridColumn30.RowLayoutColumnInfo.ParentGroupKey = "GroupKey2";
            ultraGridColumn30.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn30.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn30.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn31.Header.Caption = "分類項目-1";
            ultraGridColumn31.Header.VisiblePosition = 33;
            ultraGridColumn31.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn31.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn31.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn31.RowLayoutColumnInfo.ParentGroupIndex = 4;
            ultraGridColumn31.RowLayoutColumnInfo.ParentGroupKey = "GroupKey1";
            ultraGridColumn31.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn31.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn31.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn32.Header.Caption = "分類項目-2";
            ultraGridColumn32.Header.VisiblePosition = 35;
            ultraGridColumn32.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn32.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn32.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn32.RowLayoutColumnInfo.ParentGroupIndex = 5;
            ultraGridColumn32.RowLayoutColumnInfo.ParentGroupKey = "GroupKey2";
            ultraGridColumn32.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn32.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn33.Header.Caption = "通貨名";
            ultraGridColumn33.Header.VisiblePosition = 28;
            ultraGridColumn33.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn33.RowLayoutColumnInfo.OriginY = 40;
            ultraGridColumn33.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn33.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn33.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridColumn34.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn34.Header.Caption = "補助通貨単位";
            ultraGridColumn34.Header.VisiblePosition = 30;
            ultraGridColumn34.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn34.RowLayoutColumnInfo.OriginY = 42;
            ultraGridColumn34.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn34.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn34.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn35.Format = "#0.00 \\%";
            ultraGridColumn35.Header.Caption = "税率";
            ultraGridColumn35.Header.VisiblePosition = 32;
            ultraGridColumn35.MaxValue = 999.99F;
            ultraGridColumn35.MinValue = 0F;
            ultraGridColumn35.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn35.RowLayoutColumnInfo.OriginY = 44;
            ultraGridColumn35.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn35.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn35.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleNonNegative;
            ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn36.Header.Caption = "按分結果";
            ultraGridColumn36.Header.VisiblePosition = 34;
            ultraGridColumn36.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn36.RowLayoutColumnInfo.OriginY = 46;
            ultraGridColumn36.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn36.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn36.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn37.Header.Caption = "電力按分方式";
            ultraGridColumn37.Header.VisiblePosition = 36;
            ultraGridColumn37.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn37.RowLayoutColumnInfo.OriginY = 48;
            ultraGridColumn37.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn37.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn37.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn38.Header.Caption = "電力量計";
            ultraGridColumn38.Header.VisiblePosition = 37;
            ultraGridColumn38.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn38.RowLayoutColumnInfo.OriginY = 50;
            ultraGridColumn38.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn38.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn38.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn39.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn39.Header.Caption = "カレンダー開始曜日";
            ultraGridColumn39.Header.VisiblePosition = 38;
            ultraGridColumn39.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn39.RowLayoutColumnInfo.OriginY = 52;
            ultraGridColumn39.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn39.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn39.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn40.Header.Caption = "カレンダー開始月";
            ultraGridColumn40.Header.VisiblePosition = 39;
            ultraGridColumn40.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn40.RowLayoutColumnInfo.OriginY = 54;
            ultraGridColumn40.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn40.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn40.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn41.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn41.Header.Caption = "年月日の書式";
            ultraGridColumn41.Header.VisiblePosition = 40;
            ultraGridColumn41.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn41.RowLayoutColumnInfo.OriginY = 56;
            ultraGridColumn41.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn41.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn41.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41});
            ultraGridGroup1.Header.Caption = "項目";
            ultraGridGroup1.Key = "Item";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup1.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup1.RowLayoutGroupInfo.OriginY = 22;
            ultraGridGroup1.RowLayoutGroupInfo.SpanX = 4;
            ultraGridGroup1.RowLayoutGroupInfo.SpanY = 14;
            ultraGridGroup2.Header.Caption = "一覧表";
            ultraGridGroup2.Key = "List";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup2.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup2.RowLayoutGroupInfo.ParentGroupIndex = 0;
            ultraGridGroup2.RowLayoutGroupInfo.ParentGroupKey = "Item";
            ultraGridGroup2.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(120, 0);
            ultraGridGroup2.RowLayoutGroupInfo.SpanX = 1;
            ultraGridGroup2.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup3.Header.Caption = "集計表-1";
            ultraGridGroup3.Key = "Summary1";
            ultraGridGroup3.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup3.RowLayoutGroupInfo.OriginX = 1;
            ultraGridGroup3.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup3.RowLayoutGroupInfo.ParentGroupIndex = 0;
            ultraGridGroup3.RowLayoutGroupInfo.ParentGroupKey = "Item";
            ultraGridGroup3.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(120, 0);
            ultraGridGroup3.RowLayoutGroupInfo.SpanX = 1;
            ultraGridGroup3.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup4.Header.Caption = "集計表-2";
            ultraGridGroup4.Key = "Summary2";
            ultraGridGroup4.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup4.RowLayoutGroupInfo.OriginX = 2;
            ultraGridGroup4.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup4.RowLayoutGroupInfo.ParentGroupIndex = 0;
            ultraGridGroup4.RowLayoutGroupInfo.ParentGroupKey = "Item";
            ultraGridGroup4.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(120, 0);
            ultraGridGroup4.RowLayoutGroupInfo.SpanX = 1;
            ultraGridGroup4.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup5.Header.Caption = "集計表の分類項目-1";
            ultraGridGroup5.Key = "GroupKey1";
            ultraGridGroup5.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup5.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup5.RowLayoutGroupInfo.OriginY = 36;
            ultraGridGroup5.RowLayoutGroupInfo.SpanX = 4;
            ultraGridGroup5.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup6.Header.Caption = "集計表の分類項目-2";
            ultraGridGroup6.Key = "GroupKey2";
            ultraGridGroup6.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup6.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup6.RowLayoutGroupInfo.OriginY = 38;
            ultraGridGroup6.RowLayoutGroupInfo.SpanX = 4;
            ultraGridGroup6.RowLayoutGroupInfo.SpanY = 2;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2,
            ultraGridGroup3,
            ultraGridGroup4,
            ultraGridGroup5,
            ultraGridGroup6});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.VerticalGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.VerticalGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.VerticalGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.VerticalGrid.DisplayLayout.DefaultSelectedForeColor = System.Drawing.SystemColors.ControlText;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.VerticalGrid.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.VerticalGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.VerticalGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.VerticalGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.VerticalGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.VerticalGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.VerticalGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.VerticalGrid.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.VerticalGrid.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.VerticalGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.VerticalGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.VerticalGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.VerticalGrid.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.VerticalGrid.DisplayLayout.Override.CellAppearance = appearance17;
            this.VerticalGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.VerticalGrid.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.VerticalGrid.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlignAsString = "Left";
            this.VerticalGrid.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.VerticalGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.VerticalGrid.DisplayLayout.Override.RowAppearance = appearance20;
            this.VerticalGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.VerticalGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.VerticalGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.VerticalGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            this.VerticalGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.VerticalGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            valueList1.Key = "Summary1GroupKey1";
            valueList2.Key = "Summary1GroupKey2";
            valueList3.Key = "Summary2GroupKey1";
            valueList4.Key = "Summary2GroupKey2";
            valueList5.Key = "Currency";
            valueListItem1.DataValue = "円";
            valueListItem1.DisplayText = "日本円";
            valueListItem2.DataValue = "Dollar";
            valueListItem2.DisplayText = "ドル";
            valueListItem3.DataValue = "Euro";
            valueListItem3.DisplayText = "ユーロ";
            valueListItem4.DataValue = "Pound";
            valueListItem4.DisplayText = "ポンド";
            valueListItem5.DataValue = "RMB";
            valueListItem5.DisplayText = "中国元";
            valueListItem6.DataValue = "Won";
            valueListItem6.DisplayText = "韓国ウォン";
            valueList5.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            valueList6.Key = "DivideResult";
            valueListItem7.DataValue = 0;
            valueListItem7.DisplayText = "電力量";
            valueListItem8.DataValue = 1;
            valueListItem8.DisplayText = "冷媒系統内での比率";
            valueList6.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            valueList7.Key = "DivideMethod";
            valueListItem9.DataValue = 0;
            valueListItem9.DisplayText = "能力按分";
            valueListItem10.DataValue = 1;
            valueListItem10.DisplayText = "運転時間按分";
            valueList7.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10});
            valueList8.Key = "PowerMeter";
            valueListItem11.DataValue = 1;
            valueListItem11.DisplayText = "個別に按分";
            valueListItem12.DataValue = 2;
            valueListItem12.DisplayText = "合計値を按分";
            valueList8.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12});
            valueList9.Key = "TopWeekday";
            valueListItem13.DataValue = 0;
            valueListItem13.DisplayText = "日曜日";
            valueListItem14.DataValue = 1;
            valueListItem14.DisplayText = "月曜日";
            valueList9.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14});
            valueList10.Key = "TopMonth";
            valueListItem15.DataValue = 1;
            valueListItem15.DisplayText = "1月";
            valueListItem16.DataValue = 2;
            valueListItem16.DisplayText = "2月";
            valueListItem17.DataValue = 3;
            valueListItem17.DisplayText = "3月";
            valueListItem18.DataValue = 4;
            valueListItem18.DisplayText = "4月";
            valueListItem19.DataValue = 5;
            valueListItem19.DisplayText = "5月";
            valueListItem20.DataValue = 6;
            valueListItem20.DisplayText = "6月";
            valueListItem21.DataValue = 7;
            valueListItem21.DisplayText = "7月";
            valueListItem22.DataValue = 8;
            valueListItem22.DisplayText = "8月";
            valueListItem23.DataValue = 9;
            valueListItem23.DisplayText = "9月";
            valueListItem24.DataValue = 10;
            valueListItem24.DisplayText = "10月";
            valueListItem25.DataValue = 11;
            valueListItem25.DisplayText = "11月";
            valueListItem26.DataValue = 12;
            valueListItem26.DisplayText = "12月";
            valueList10.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26});
            valueList11.Key = "AuxiliaryCurrencyUnit";
            valueListItem27.DataValue = 0;
            valueListItem27.DisplayText = "なし";
            valueListItem28.DataValue = 2;
            valueListItem28.DisplayText = "1/100";
            valueList11.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem27,
            valueListItem28});
            valueList12.Key = "DateFormatType";
            valueListItem29.DataValue = 1;
            valueListItem29.DisplayText = "年/月/日";
            valueListItem30.DataValue = 10;
            valueListItem30.DisplayText = "日/月文字/年";
            valueListItem31.DataValue = 11;
            valueListItem31.DisplayText = "月文字/日/年";
            valueList12.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem29,
            valueListItem30,
            valueListItem31});
            this.VerticalGrid.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3,
            valueList4,
            valueList5,
            valueList6,
            valueList7,
            valueList8,
            valueList9,
            valueList10,
            valueList11,
            valueList12});
            this.VerticalGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.VerticalGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VerticalGrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.VerticalGrid.Location = new System.Drawing.Point(5, 5);
            this.VerticalGrid.Name = "VerticalGrid";
            this.VerticalGrid.Size = new System.Drawing.Size(654, 219);
            this.VerticalGrid.TabIndex = 1;
            this.VerticalGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // VerticalGridDataSource
            // 
            ultraDataColumn2.DataType = typeof(int);
            ultraDataColumn3.DataType = typeof(object);
            ultraDataColumn41.DataType = typeof(int);
            this.VerticalGridDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34,
            ultraDataColumn35,
            ultraDataColumn36,
            ultraDataColumn37,
            ultraDataColumn38,
            ultraDataColumn39,
            ultraDataColumn40,
            ultraDataColumn41});
            this.VerticalGridDataSource.Band.Key = "バンド 0";
            // 
            // ChargingUnitPricePanel
            // 
            this.ChargingUnitPricePanel.Controls.Add(this.ChargingUnitPriceGroupBox);
            this.ChargingUnitPricePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ChargingUnitPricePanel.Location = new System.Drawing.Point(5, 224);
            this.ChargingUnitPricePanel.Name = "ChargingUnitPricePanel";
            this.ChargingUnitPricePanel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.ChargingUnitPricePanel.Size = new System.Drawing.Size(654, 110);
            this.ChargingUnitPricePanel.TabIndex = 5;
            // 
            // ChargingUnitPriceGroupBox
            // 
            this.ChargingUnitPriceGroupBox.Controls.Add(this.ChargingUnitPriceGrid);
            this.ChargingUnitPriceGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChargingUnitPriceGroupBox.Location = new System.Drawing.Point(0, 10);
            this.ChargingUnitPriceGroupBox.Name = "ChargingUnitPriceGroupBox";
            this.ChargingUnitPriceGroupBox.Size = new System.Drawing.Size(654, 90);
            this.ChargingUnitPriceGroupBox.TabIndex = 0;
            this.ChargingUnitPriceGroupBox.TabStop = false;
            this.ChargingUnitPriceGroupBox.Text = "課金単価の設定";
            // 
            // ChargingUnitPriceGrid
            // 
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ChargingUnitPriceGrid.DisplayLayout.Appearance = appearance22;
            ultraGridBand2.CardSettings.AllowSizing = false;
            ultraGridBand2.CardSettings.ShowCaption = false;
            ultraGridBand2.CardView = true;
            ultraGridColumn42.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance23.TextHAlignAsString = "Center";
            appearance23.TextVAlignAsString = "Middle";
            ultraGridColumn42.CellAppearance = appearance23;
            ultraGridColumn42.Header.Caption = "時間帯";
            ultraGridColumn42.Header.VisiblePosition = 0;
            ultraGridColumn42.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn43.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance24.TextHAlignAsString = "Center";
            appearance24.TextVAlignAsString = "Middle";
            ultraGridColumn43.CellAppearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.TextHAlignAsString = "Center";
            appearance25.TextVAlignAsString = "Middle";
            ultraGridColumn43.CellButtonAppearance = appearance25;
            ultraGridColumn43.Format = "###0.00";
            ultraGridColumn43.Header.Caption = "1kWh の電気代単価";
            ultraGridColumn43.Header.VisiblePosition = 1;
            ultraGridColumn43.MaxValue = 9999.99F;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn42,
            ultraGridColumn43});
            this.ChargingUnitPriceGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ChargingUnitPriceGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ChargingUnitPriceGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ChargingUnitPriceGrid.DisplayLayout.DefaultSelectedForeColor = System.Drawing.SystemColors.ControlText;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.ChargingUnitPriceGrid.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ChargingUnitPriceGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.ChargingUnitPriceGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ChargingUnitPriceGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.ChargingUnitPriceGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ChargingUnitPriceGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.ChargingUnitPriceGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.CellAppearance = appearance32;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.ChargingUnitPriceGrid.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.RowAppearance = appearance35;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ChargingUnitPriceGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.ChargingUnitPriceGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ChargingUnitPriceGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ChargingUnitPriceGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            valueList13.Key = "Time";
            valueListItem32.DataValue = 0;
            valueListItem32.DisplayText = "時間内";
            valueListItem33.DataValue = 1;
            valueListItem33.DisplayText = "時間外";
            valueList13.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem32,
            valueListItem33});
            this.ChargingUnitPriceGrid.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList13});
            this.ChargingUnitPriceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChargingUnitPriceGrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ChargingUnitPriceGrid.Location = new System.Drawing.Point(3, 15);
            this.ChargingUnitPriceGrid.Name = "ChargingUnitPriceGrid";
            this.ChargingUnitPriceGrid.Size = new System.Drawing.Size(648, 72);
            this.ChargingUnitPriceGrid.TabIndex = 1;
            this.ChargingUnitPriceGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // HorizontalPanel
            // 
            this.HorizontalPanel.Controls.Add(this.HorizontalGrid);
            this.HorizontalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HorizontalPanel.Location = new System.Drawing.Point(0, 0);
            this.HorizontalPanel.Name = "HorizontalPanel";
            this.HorizontalPanel.Size = new System.Drawing.Size(664, 339);
            this.HorizontalPanel.TabIndex = 0;
            // 
            // HorizontalGrid
            // 
            this.HorizontalGrid.DataSource = this.HorizontalGridDataSource;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.HorizontalGrid.DisplayLayout.Appearance = appearance37;
            ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance38.TextVAlignAsString = "Middle";
            ultraGridColumn44.CellAppearance = appearance38;
            ultraGridColumn44.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn44.Header.Caption = "システム名";
            ultraGridColumn44.Header.VisiblePosition = 0;
            ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance39.TextVAlignAsString = "Middle";
            ultraGridColumn45.CellAppearance = appearance39;
            ultraGridColumn45.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn45.Header.Caption = "種類";
            ultraGridColumn45.Header.VisiblePosition = 1;
            ultraGridColumn45.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance40.TextVAlignAsString = "Middle";
            ultraGridColumn46.CellAppearance = appearance40;
            ultraGridColumn46.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn46.Header.Caption = "形名";
            ultraGridColumn46.Header.VisiblePosition = 2;
            ultraGridColumn46.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn47.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance41.TextVAlignAsString = "Middle";
            ultraGridColumn47.CellAppearance = appearance41;
            ultraGridColumn47.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn47.Header.Caption = "IP アドレス";
            ultraGridColumn47.Header.VisiblePosition = 3;
            ultraGridColumn47.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn47.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn47.MaskInput = "nnn\\.nnn\\.nnn\\.nnn";
            ultraGridColumn47.MinWidth = 115;
            ultraGridColumn48.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance42.TextVAlignAsString = "Middle";
            ultraGridColumn48.CellAppearance = appearance42;
            ultraGridColumn48.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn48.Header.Caption = "自動ダウンロード";
            ultraGridColumn48.Header.VisiblePosition = 4;
            ultraGridColumn49.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance43.TextVAlignAsString = "Middle";
            ultraGridColumn49.CellAppearance = appearance43;
            ultraGridColumn49.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn49.Format = "HH:mm";
            ultraGridColumn49.Header.Caption = "自動ダウンロードの時刻";
            ultraGridColumn49.Header.VisiblePosition = 5;
            ultraGridColumn50.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn50.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn50.Header.Caption = "年月日の書式";
            ultraGridColumn50.Header.VisiblePosition = 6;
            ultraGridColumn50.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50});
            this.HorizontalGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.HorizontalGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.HorizontalGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance44.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.HorizontalGrid.DisplayLayout.GroupByBox.Appearance = appearance44;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.HorizontalGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance45;
            this.HorizontalGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance46.BackColor2 = System.Drawing.SystemColors.Control;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.ForeColor = System.Drawing.SystemColors.GrayText;
            this.HorizontalGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance46;
            this.HorizontalGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.HorizontalGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.HorizontalGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HorizontalGrid.DisplayLayout.Override.ActiveCellAppearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.Highlight;
            appearance48.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.HorizontalGrid.DisplayLayout.Override.ActiveRowAppearance = appearance48;
            this.HorizontalGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.HorizontalGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.HorizontalGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.HorizontalGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.HorizontalGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            this.HorizontalGrid.DisplayLayout.Override.CardAreaAppearance = appearance49;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            appearance50.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.HorizontalGrid.DisplayLayout.Override.CellAppearance = appearance50;
            this.HorizontalGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.HorizontalGrid.DisplayLayout.Override.CellPadding = 0;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.HorizontalGrid.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.TextHAlignAsString = "Left";
            this.HorizontalGrid.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.HorizontalGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            this.HorizontalGrid.DisplayLayout.Override.RowAppearance = appearance53;
            this.HorizontalGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.HorizontalGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.HorizontalGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.HorizontalGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
            this.HorizontalGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.HorizontalGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.HorizontalGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueList14.Key = "DateTypeFormat";
            valueListItem34.DataValue = 1;
            valueListItem34.DisplayText = "年/月/日";
            valueListItem35.DataValue = 10;
            valueListItem35.DisplayText = "日/月文字/年";
            valueListItem36.DataValue = 11;
            valueListItem36.DisplayText = "月文字/日/年";
            valueList14.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem34,
            valueListItem35,
            valueListItem36});
            this.HorizontalGrid.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList14});
            this.HorizontalGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.HorizontalGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HorizontalGrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.HorizontalGrid.Location = new System.Drawing.Point(0, 0);
            this.HorizontalGrid.Name = "HorizontalGrid";
            this.HorizontalGrid.Size = new System.Drawing.Size(664, 339);
            this.HorizontalGrid.TabIndex = 0;
            this.HorizontalGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.HorizontalGrid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.HorizontalGrid.AfterRowActivate += new System.EventHandler(this.HorizontalGrid_AfterRowActivate);
            this.HorizontalGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.HorizontalGrid_DoubleClickCell);
            // 
            // HorizontalGridDataSource
            // 
            ultraDataColumn43.DataType = typeof(int);
            ultraDataColumn44.DataType = typeof(object);
            ultraDataColumn48.DataType = typeof(int);
            this.HorizontalGridDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn42,
            ultraDataColumn43,
            ultraDataColumn44,
            ultraDataColumn45,
            ultraDataColumn46,
            ultraDataColumn47,
            ultraDataColumn48});
            this.HorizontalGridDataSource.Band.Key = "バンド 0";
            // 
            // MasterMenuStrip
            // 
            this.MasterMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.EditToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.MasterMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MasterMenuStrip.Name = "MasterMenuStrip";
            this.MasterMenuStrip.Size = new System.Drawing.Size(664, 26);
            this.MasterMenuStrip.TabIndex = 0;
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileCloseToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.FileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // FileCloseToolStripMenuItem
            // 
            this.FileCloseToolStripMenuItem.Name = "FileCloseToolStripMenuItem";
            this.FileCloseToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.FileCloseToolStripMenuItem.Text = "閉じる(&C)";
            this.FileCloseToolStripMenuItem.Click += new System.EventHandler(this.FileCloseToolStripMenuItem_Click);
            // 
            // EditToolStripMenuItem
            // 
            this.EditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditNewToolStripMenuItem,
            this.EditEditToolStripMenuItem,
            this.EditToolStripSeparator1,
            this.EditDeleteToolStripMenuItem});
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            this.EditToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.EditToolStripMenuItem.Text = "編集(&E)";
            // 
            // EditNewToolStripMenuItem
            // 
            this.EditNewToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New16;
            this.EditNewToolStripMenuItem.Name = "EditNewToolStripMenuItem";
            this.EditNewToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.EditNewToolStripMenuItem.Text = "新規(&N)";
            this.EditNewToolStripMenuItem.Click += new System.EventHandler(this.EditNewToolStripMenuItem_Click);
            // 
            // EditEditToolStripMenuItem
            // 
            this.EditEditToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New_Edit16;
            this.EditEditToolStripMenuItem.Name = "EditEditToolStripMenuItem";
            this.EditEditToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.EditEditToolStripMenuItem.Text = "編集(&E)";
            this.EditEditToolStripMenuItem.Click += new System.EventHandler(this.EditEditToolStripMenuItem_Click);
            // 
            // EditToolStripSeparator1
            // 
            this.EditToolStripSeparator1.Name = "EditToolStripSeparator1";
            this.EditToolStripSeparator1.Size = new System.Drawing.Size(116, 6);
            // 
            // EditDeleteToolStripMenuItem
            // 
            this.EditDeleteToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New_Remove16;
            this.EditDeleteToolStripMenuItem.Name = "EditDeleteToolStripMenuItem";
            this.EditDeleteToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.EditDeleteToolStripMenuItem.Text = "削除(&D)";
            this.EditDeleteToolStripMenuItem.Click += new System.EventHandler(this.EditDeleteToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpAboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.HelpToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // HelpAboutToolStripMenuItem
            // 
            this.HelpAboutToolStripMenuItem.Name = "HelpAboutToolStripMenuItem";
            this.HelpAboutToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.HelpAboutToolStripMenuItem.Text = "バージョン情報(&A)";
            this.HelpAboutToolStripMenuItem.Click += new System.EventHandler(this.HelpAboutToolStripMenuItem_Click);
            // 
            // MasterToolStrip
            // 
            this.MasterToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MasterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CreateToolStripButton,
            this.EditToolStripButton,
            this.ToolbarToolStripSeparator1,
            this.HorizontalToolStripButton,
            this.VerticalToolStripButton,
            this.PreviousToolStripButton,
            this.NextToolStripButton});
            this.MasterToolStrip.Location = new System.Drawing.Point(0, 26);
            this.MasterToolStrip.Name = "MasterToolStrip";
            this.MasterToolStrip.Padding = new System.Windows.Forms.Padding(12, 0, 1, 0);
            this.MasterToolStrip.Size = new System.Drawing.Size(664, 25);
            this.MasterToolStrip.Stretch = true;
            this.MasterToolStrip.TabIndex = 1;
            // 
            // CreateToolStripButton
            // 
            this.CreateToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CreateToolStripButton.Image = global::Midarel.RCS.Properties.Resources.New16;
            this.CreateToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CreateToolStripButton.Name = "CreateToolStripButton";
            this.CreateToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.CreateToolStripButton.Click += new System.EventHandler(this.CreateToolStripButton_Click);
            // 
            // EditToolStripButton
            // 
            this.EditToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditToolStripButton.Image = global::Midarel.RCS.Properties.Resources.New_Edit16;
            this.EditToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditToolStripButton.Name = "EditToolStripButton";
            this.EditToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.EditToolStripButton.Click += new System.EventHandler(this.EditToolStripButton_Click);
            // 
            // ToolbarToolStripSeparator1
            // 
            this.ToolbarToolStripSeparator1.Name = "ToolbarToolStripSeparator1";
            this.ToolbarToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // HorizontalToolStripButton
            // 
            this.HorizontalToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HorizontalToolStripButton.Image = global::Midarel.RCS.Properties.Resources.List_BulletsHS;
            this.HorizontalToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HorizontalToolStripButton.Name = "HorizontalToolStripButton";
            this.HorizontalToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.HorizontalToolStripButton.Click += new System.EventHandler(this.HorizontalToolStripButton_Click);
            // 
            // VerticalToolStripButton
            // 
            this.VerticalToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.VerticalToolStripButton.Image = global::Midarel.RCS.Properties.Resources.ExhibitList16;
            this.VerticalToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.VerticalToolStripButton.Name = "VerticalToolStripButton";
            this.VerticalToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.VerticalToolStripButton.Click += new System.EventHandler(this.VerticalToolStripButton_Click);
            // 
            // PreviousToolStripButton
            // 
            this.PreviousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PreviousToolStripButton.Image = global::Midarel.RCS.Properties.Resources.WindowDialogLeftArrow16;
            this.PreviousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PreviousToolStripButton.Name = "PreviousToolStripButton";
            this.PreviousToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PreviousToolStripButton.Click += new System.EventHandler(this.PreviousToolStripButton_Click);
            // 
            // NextToolStripButton
            // 
            this.NextToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NextToolStripButton.Image = global::Midarel.RCS.Properties.Resources.WindowDialogRightArrow16;
            this.NextToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NextToolStripButton.Name = "NextToolStripButton";
            this.NextToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.NextToolStripButton.Click += new System.EventHandler(this.NextToolStripButton_Click);
            // 
            // SystemListWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(664, 412);
            this.Controls.Add(this.MasterToolStripContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.MasterMenuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemListWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "登録システム一覧";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SystemListWindow_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.AutoDownloadCheckEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingOperationTimeCheckEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingElectricEnergyCheckEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingChargeAmountCheckEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingIncludingTaxCheckEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingInTimeViewCheckEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditingOutTimeViewCheckEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).EndInit();
            this.MasterToolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.MasterToolStripContainer.BottomToolStripPanel.PerformLayout();
            this.MasterToolStripContainer.ContentPanel.ResumeLayout(false);
            this.MasterToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.MasterToolStripContainer.TopToolStripPanel.PerformLayout();
            this.MasterToolStripContainer.ResumeLayout(false);
            this.MasterToolStripContainer.PerformLayout();
            this.VerticalPanel.ResumeLayout(false);
            this.VerticalGridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VerticalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalGridDataSource)).EndInit();
            this.ChargingUnitPricePanel.ResumeLayout(false);
            this.ChargingUnitPriceGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChargingUnitPriceGrid)).EndInit();
            this.HorizontalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalGridDataSource)).EndInit();
            this.MasterMenuStrip.ResumeLayout(false);
            this.MasterMenuStrip.PerformLayout();
            this.MasterToolStrip.ResumeLayout(false);
            this.MasterToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer MasterToolStripContainer;
        private System.Windows.Forms.StatusStrip MasterStatusStrip;
        private System.Windows.Forms.MenuStrip MasterMenuStrip;
        private System.Windows.Forms.ToolStrip MasterToolStrip;
        private System.Windows.Forms.Panel HorizontalPanel;
        private System.Windows.Forms.Panel VerticalPanel;
        private Infragistics.Win.UltraWinGrid.UltraGrid VerticalGrid;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileCloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpAboutToolStripMenuItem;
        private RCS.Controls.BindableToolStripButton HorizontalToolStripButton;
        private RCS.Controls.BindableToolStripButton VerticalToolStripButton;
        private RCS.Controls.BindableToolStripButton PreviousToolStripButton;
        private RCS.Controls.BindableToolStripButton NextToolStripButton;
        private Infragistics.Win.UltraWinGrid.UltraGrid HorizontalGrid;
        private System.Windows.Forms.ToolStripSeparator ToolbarToolStripSeparator1;
        private System.Windows.Forms.ToolStripButton CreateToolStripButton;
        private RCS.Controls.BindableToolStripButton EditToolStripButton;
        private System.Windows.Forms.BindingSource MasterBindingSource;
        private System.Windows.Forms.ToolStripMenuItem EditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditNewToolStripMenuItem;
        private RCS.Controls.BindableToolStripMenuItem EditEditToolStripMenuItem;
        private RCS.Controls.BindableToolStripMenuItem EditDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator EditToolStripSeparator1;
        private System.Windows.Forms.Panel ChargingUnitPricePanel;
        private System.Windows.Forms.GroupBox ChargingUnitPriceGroupBox;
        private System.Windows.Forms.Panel VerticalGridPanel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor EditingOutTimeViewCheckEditor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor EditingInTimeViewCheckEditor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor EditingIncludingTaxCheckEditor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor EditingChargeAmountCheckEditor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor EditingElectricEnergyCheckEditor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor EditingOperationTimeCheckEditor;
        private Infragistics.Win.UltraWinGrid.UltraGrid ChargingUnitPriceGrid;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor AutoDownloadCheckEditor;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource HorizontalGridDataSource;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource VerticalGridDataSource;
    }
}
