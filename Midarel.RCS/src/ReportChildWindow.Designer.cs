namespace Midarel.RCS
{
    public partial class ReportChildWindow
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("No");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Floor");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Tenant");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Area");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Unit");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperationTime");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ElectricEnergy");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ratio");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ChargeAmount");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IncludingTax");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeOperationTime");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeElectricEnergy");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeRatio");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeChargeAmount");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeIncludingTax");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeOperationTime");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeElectricEnergy");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeRatio");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeChargeAmount");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeIncludingTax");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings4 = new Infragistics.Win.UltraWinGrid.SummarySettings("Unit", Infragistics.Win.UltraWinGrid.SummaryType.Custom, null, null, -1, false, null, -1, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "Unit", 4, true);
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings5 = new Infragistics.Win.UltraWinGrid.SummarySettings("OperationTime", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OperationTime", 5, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OperationTime", 5, true);
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings6 = new Infragistics.Win.UltraWinGrid.SummarySettings("ElectricEnergy", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "ElectricEnergy", 6, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "ElectricEnergy", 6, true);
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings7 = new Infragistics.Win.UltraWinGrid.SummarySettings("Ratio", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "Ratio", 7, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "Ratio", 7, true);
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings8 = new Infragistics.Win.UltraWinGrid.SummarySettings("ChargeAmount", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "ChargeAmount", 8, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "ChargeAmount", 8, true);
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings9 = new Infragistics.Win.UltraWinGrid.SummarySettings("IncludingTax", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "IncludingTax", 9, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "IncludingTax", 9, true);
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings10 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeOperationTime", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeOperationTime", 10, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeOperationTime", 10, true);
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings11 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeElectricEnergy", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeElectricEnergy", 11, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeElectricEnergy", 11, true);
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings12 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeRatio", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeRatio", 12, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeRatio", 12, true);
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings13 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeChargeAmount", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeChargeAmount", 13, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeChargeAmount", 13, true);
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings14 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeIncludingTax", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeIncludingTax", 14, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeIncludingTax", 14, true);
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings15 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeOperationTime", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeOperationTime", 15, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeOperationTime", 15, true);
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings16 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeElectricEnergy", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeElectricEnergy", 16, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeElectricEnergy", 16, true);
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings17 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeRatio", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeRatio", 17, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeRatio", 17, true);
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings18 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeChargeAmount", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeChargeAmount", 18, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeChargeAmount", 18, true);
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings19 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeIncludingTax", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeIncludingTax", 19, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeIncludingTax", 19, true);
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListNoUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("No");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListFloorUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Floor");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListTenantUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Tenant");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListAreaUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Area");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListUnitUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Unit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListOperationTimeUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListElectricEnergyUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListRatioUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Ratio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListChargeAmountUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListIncludingTaxUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IncludingTax");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListInTimeOperationTimeUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeOperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListInTimeElectricEnergyUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListInTimeRatioUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeRatio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ListInTimeChargeAmountUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn InTimeListIncludingTaxUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeIncludingTax");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn InTimeListOutTimeOperationTimeUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeOperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn OutTimeListOutTimeElectricEnergyUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn OutTimeListOutTimeRatioUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeRatio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn OutTimeListOutTimeChargeAmountUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn OutTimeListOutTimeIncludingTaxUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeIncludingTax");
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand Scm1UltraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupKey1", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupKey2");
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperationTime");
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ElectricEnergy");
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ratio");
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ChargeAmount");
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IncludingTax");
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeOperationTime");
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeElectricEnergy");
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeRatio");
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeChargeAmount");
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeIncludingTax");
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeOperationTime");
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeElectricEnergy");
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeRatio");
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeChargeAmount");
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeIncludingTax");
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings20 = new Infragistics.Win.UltraWinGrid.SummarySettings("GroupKey2", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "GroupKey2", 1, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "GroupKey2", 1, true);
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings21 = new Infragistics.Win.UltraWinGrid.SummarySettings("OperationTime", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OperationTime", 2, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OperationTime", 2, true);
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings22 = new Infragistics.Win.UltraWinGrid.SummarySettings("ElectricEnergy", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "ElectricEnergy", 3, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "ElectricEnergy", 3, true);
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings23 = new Infragistics.Win.UltraWinGrid.SummarySettings("Ratio", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "Ratio", 4, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "Ratio", 4, true);
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings24 = new Infragistics.Win.UltraWinGrid.SummarySettings("IncludingTax", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "IncludingTax", 6, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "IncludingTax", 6, true);
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings25 = new Infragistics.Win.UltraWinGrid.SummarySettings("ChargeAmount", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "ChargeAmount", 5, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "ChargeAmount", 5, true);
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings26 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeOperationTime", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeOperationTime", 7, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeOperationTime", 7, true);
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings27 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeElectricEnergy", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeElectricEnergy", 8, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeElectricEnergy", 8, true);
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings28 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeRatio", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeRatio", 9, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeRatio", 9, true);
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings29 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeChargeAmount", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeChargeAmount", 10, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeChargeAmount", 10, true);
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings30 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeIncludingTax", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeIncludingTax", 11, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeIncludingTax", 11, true);
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings31 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeOperationTime", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeOperationTime", 12, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeOperationTime", 12, true);
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings32 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeElectricEnergy", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeElectricEnergy", 13, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeElectricEnergy", 13, true);
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings33 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeRatio", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeRatio", 14, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeRatio", 14, true);
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings34 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeChargeAmount", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeChargeAmount", 15, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeChargeAmount", 15, true);
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings35 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeIncludingTax", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeIncludingTax", 16, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeIncludingTax", 16, true);
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1GroupKey1UltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GroupKey1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1GroupKey2UltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GroupKey2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1OperationTimeUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1ElectricEnergyUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1RatioUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Ratio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1ChargeAmountUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1IncludingTaxUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IncludingTax");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1InTimeOperationTimeUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeOperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1InTimeElectricEnergyUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1InTimeRatioUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeRatio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1InTimeChargeAmountUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1InTimeIncludingTaxUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeIncludingTax");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1OutTimeOperationTimeUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeOperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1OutTimeElectricEnergyUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1OutTimeRatioUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeRatio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1OutTimeChargeAmountUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm1OutTimeIncludingTaxUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeIncludingTax");
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand Scm2UltraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Scm2GroupKey1UltraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupKey1", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn Scm2GroupKey2UltraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GroupKey2");
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn Scm2OperationTimeUltraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperationTime");
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn Scm2ElectricEnergyUltraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ElectricEnergy");
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn Scm2RatioUltraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ratio");
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn Scm2ChargeAmountUltraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ChargeAmount");
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn Scm2IncludingTaxUltraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IncludingTax");
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeOperationTime");
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeElectricEnergy");
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeRatio");
            Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeChargeAmount");
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTimeIncludingTax");
            Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeOperationTime");
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeElectricEnergy");
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeRatio");
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeChargeAmount");
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTimeIncludingTax");
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings36 = new Infragistics.Win.UltraWinGrid.SummarySettings("GroupKey2", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "GroupKey2", 1, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "GroupKey2", 1, true);
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings37 = new Infragistics.Win.UltraWinGrid.SummarySettings("OperationTime", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OperationTime", 2, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OperationTime", 2, true);
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings38 = new Infragistics.Win.UltraWinGrid.SummarySettings("ElectricEnergy", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "ElectricEnergy", 3, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "ElectricEnergy", 3, true);
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings39 = new Infragistics.Win.UltraWinGrid.SummarySettings("Ratio", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "Ratio", 4, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "Ratio", 4, true);
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings40 = new Infragistics.Win.UltraWinGrid.SummarySettings("ChargeAmount", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "ChargeAmount", 5, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "ChargeAmount", 5, true);
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings41 = new Infragistics.Win.UltraWinGrid.SummarySettings("IncludingTax", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "IncludingTax", 6, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "IncludingTax", 6, true);
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings42 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeOperationTime", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeOperationTime", 7, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeOperationTime", 7, true);
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings43 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeElectricEnergy", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeElectricEnergy", 8, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeElectricEnergy", 8, true);
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings44 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeRatio", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeRatio", 9, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeRatio", 9, true);
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings45 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeChargeAmount", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeChargeAmount", 10, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeChargeAmount", 10, true);
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings46 = new Infragistics.Win.UltraWinGrid.SummarySettings("InTimeIncludingTax", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "InTimeIncludingTax", 11, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "InTimeIncludingTax", 11, true);
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings47 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeOperationTime", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeOperationTime", 12, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeOperationTime", 12, true);
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings48 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeElectricEnergy", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeElectricEnergy", 13, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeElectricEnergy", 13, true);
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings49 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeRatio", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeRatio", 14, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeRatio", 14, true);
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings50 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeChargeAmount", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeChargeAmount", 15, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeChargeAmount", 15, true);
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings51 = new Infragistics.Win.UltraWinGrid.SummarySettings("OutTimeIncludingTax", Infragistics.Win.UltraWinGrid.SummaryType.External, null, "OutTimeIncludingTax", 16, true, "バンド 0", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OutTimeIncludingTax", 16, true);
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2GroupKey1UltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GroupKey1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2GroupKey2UltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GroupKey2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2OperationTimeUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2ElectricEnergyUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2RatioUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Ratio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2ChargeAmountUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2IncludingTaxUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IncludingTax");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2InTimeOperationTimeUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeOperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2InTimeElectricEnergyUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2InTimeRatioUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeRatio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2InTimeChargeAmountUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2InTimeIncludingTaxUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("InTimeIncludingTax");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2OutTimeOperationTimeUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeOperationTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2OutTimeElectricEnergyUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeElectricEnergy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2OutTimeRatioUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeRatio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2OutTimeChargeAmountUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeChargeAmount");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn Scm2OutTimeIncludingTaxUltraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("OutTimeIncludingTax");
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            this.ReportTabControl = new System.Windows.Forms.TabControl();
            this.ListTabPage = new System.Windows.Forms.TabPage();
            this.ListGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ListDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ListFootorSplitter = new Infragistics.Win.Misc.UltraSplitter();
            this.ListFootorPanel = new System.Windows.Forms.Panel();
            this.ListHeaterFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ListOutCrankCaptionLabel = new System.Windows.Forms.Label();
            this.ListOutCrankLabel = new System.Windows.Forms.Label();
            this.ListInTimeOutCrankLabel = new System.Windows.Forms.Label();
            this.ListOutTimeOutCrankLabel = new System.Windows.Forms.Label();
            this.ListRateDescriptionLabel = new System.Windows.Forms.Label();
            this.ListTotalFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ListOutTimeUnitPriceLabel = new System.Windows.Forms.Label();
            this.ListInTimeUnitPriceLabel = new System.Windows.Forms.Label();
            this.ListUnitPriceLabel = new System.Windows.Forms.Label();
            this.ListHeaderSplitter = new Infragistics.Win.Misc.UltraSplitter();
            this.ListHeaderPanel = new System.Windows.Forms.Panel();
            this.ListCreatedNameLabel = new System.Windows.Forms.Label();
            this.ListEndNameLabel = new System.Windows.Forms.Label();
            this.ListCreatedDateLabel = new System.Windows.Forms.Label();
            this.ListEndDateLabel = new System.Windows.Forms.Label();
            this.ListBeginNameLabel = new System.Windows.Forms.Label();
            this.ListBeginDateLabel = new System.Windows.Forms.Label();
            this.ListPeriodLabel = new System.Windows.Forms.Label();
            this.ListEnergyReportTitleLabel = new System.Windows.Forms.Label();
            this.ListBuildingNameLabel = new System.Windows.Forms.Label();
            this.ListRateReportTitleLabel = new System.Windows.Forms.Label();
            this.Summary1TabPage = new System.Windows.Forms.TabPage();
            this.Summary1Grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Summary1DataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.Summary1FootorSplitter = new Infragistics.Win.Misc.UltraSplitter();
            this.Summary1FootorPanel = new System.Windows.Forms.Panel();
            this.Summary1RateDescriptionLabel = new System.Windows.Forms.Label();
            this.Summary1TotalFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.Summary1OutTimeUnitPriceLabel = new System.Windows.Forms.Label();
            this.Summary1InTimeUnitPriceLabel = new System.Windows.Forms.Label();
            this.Summary1UnitPriceLabel = new System.Windows.Forms.Label();
            this.Summary1HeaderSplitter = new Infragistics.Win.Misc.UltraSplitter();
            this.Summary1HeaderPanel = new System.Windows.Forms.Panel();
            this.Summary1CreatedNameLabel = new System.Windows.Forms.Label();
            this.Summary1EndNameLabel = new System.Windows.Forms.Label();
            this.Summary1BeginNameLabel = new System.Windows.Forms.Label();
            this.Summary1CreatedDateLabel = new System.Windows.Forms.Label();
            this.Summary1EndDateLabel = new System.Windows.Forms.Label();
            this.Summary1BeginDateLabel = new System.Windows.Forms.Label();
            this.Summary1PeriodLabel = new System.Windows.Forms.Label();
            this.Summary1EnergyReportTitleLabel = new System.Windows.Forms.Label();
            this.Summary1BuildingNameLabel = new System.Windows.Forms.Label();
            this.Summary1RateReportTitleLabel = new System.Windows.Forms.Label();
            this.Summary2TabPage = new System.Windows.Forms.TabPage();
            this.Summary2Grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Summary2DataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.Summary2FootorSplitter = new Infragistics.Win.Misc.UltraSplitter();
            this.Summary2FootorPanel = new System.Windows.Forms.Panel();
            this.Summary2RateDescriptionLabel = new System.Windows.Forms.Label();
            this.Summary2TotalFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.Summary2OutTimeUnitPriceLabel = new System.Windows.Forms.Label();
            this.Summary2InTimeUnitPriceLabel = new System.Windows.Forms.Label();
            this.Summary2UnitPriceLabel = new System.Windows.Forms.Label();
            this.Summary2HeaderSplitter = new Infragistics.Win.Misc.UltraSplitter();
            this.Summary2HeaderPanel = new System.Windows.Forms.Panel();
            this.Summary2CreatedNameLabel = new System.Windows.Forms.Label();
            this.Summary2EndNameLabel = new System.Windows.Forms.Label();
            this.Summary2BeginNameLabel = new System.Windows.Forms.Label();
            this.Summary2CreatedDateLabel = new System.Windows.Forms.Label();
            this.Summary2EndDateLabel = new System.Windows.Forms.Label();
            this.Summary2BeginDateLabel = new System.Windows.Forms.Label();
            this.Summary2PeriodLabel = new System.Windows.Forms.Label();
            this.Summary2EnergyReportTitleLabel = new System.Windows.Forms.Label();
            this.Summary2BuildingNameLabel = new System.Windows.Forms.Label();
            this.Summary2RateReportTitleLabel = new System.Windows.Forms.Label();
            this.MasterToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.MasterToolStrip = new System.Windows.Forms.ToolStrip();
            this.PrintToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.PrintPreviewToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
            this.MasterStatusStrip = new System.Windows.Forms.StatusStrip();
            this.MessageToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.MasterMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FilePrintToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.FilePrintPreviewToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
            this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Summary1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Summary2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ReportTabControl.SuspendLayout();
            this.ListTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListDataSource)).BeginInit();
            this.ListFootorPanel.SuspendLayout();
            this.ListHeaterFlowLayoutPanel.SuspendLayout();
            this.ListTotalFlowLayoutPanel.SuspendLayout();
            this.ListHeaderPanel.SuspendLayout();
            this.Summary1TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Summary1Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Summary1DataSource)).BeginInit();
            this.Summary1FootorPanel.SuspendLayout();
            this.Summary1TotalFlowLayoutPanel.SuspendLayout();
            this.Summary1HeaderPanel.SuspendLayout();
            this.Summary2TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Summary2Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Summary2DataSource)).BeginInit();
            this.Summary2FootorPanel.SuspendLayout();
            this.Summary2TotalFlowLayoutPanel.SuspendLayout();
            this.Summary2HeaderPanel.SuspendLayout();
            this.MasterToolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.MasterToolStripContainer.ContentPanel.SuspendLayout();
            this.MasterToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.MasterToolStripContainer.SuspendLayout();
            this.MasterToolStrip.SuspendLayout();
            this.MasterStatusStrip.SuspendLayout();
            this.MasterMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Summary1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Summary2BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ReportTabControl
            // 
            this.ReportTabControl.Controls.Add(this.ListTabPage);
            this.ReportTabControl.Controls.Add(this.Summary1TabPage);
            this.ReportTabControl.Controls.Add(this.Summary2TabPage);
            this.ReportTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportTabControl.Location = new System.Drawing.Point(0, 0);
            this.ReportTabControl.Name = "ReportTabControl";
            this.ReportTabControl.SelectedIndex = 0;
            this.ReportTabControl.Size = new System.Drawing.Size(730, 366);
            this.ReportTabControl.TabIndex = 0;
            // 
            // ListTabPage
            // 
            this.ListTabPage.Controls.Add(this.ListGrid);
            this.ListTabPage.Controls.Add(this.ListFootorSplitter);
            this.ListTabPage.Controls.Add(this.ListFootorPanel);
            this.ListTabPage.Controls.Add(this.ListHeaderSplitter);
            this.ListTabPage.Controls.Add(this.ListHeaderPanel);
            this.ListTabPage.Location = new System.Drawing.Point(4, 22);
            this.ListTabPage.Name = "ListTabPage";
            this.ListTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ListTabPage.Size = new System.Drawing.Size(722, 340);
            this.ListTabPage.TabIndex = 0;
            this.ListTabPage.Text = "一覧表";
            this.ListTabPage.UseVisualStyleBackColor = true;
            // 
            // ListGrid
            // 
            this.ListGrid.DataSource = this.ListDataSource;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ListGrid.DisplayLayout.Appearance = appearance2;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance28.TextHAlignAsString = "Center";
            appearance28.TextVAlignAsString = "Middle";
            ultraGridColumn1.CellAppearance = appearance28;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn1.Header.Caption = "番号";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
            ultraGridColumn1.Width = 39;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance29.TextVAlignAsString = "Middle";
            ultraGridColumn2.CellAppearance = appearance29;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn2.Header.Caption = "フロア";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance30.TextVAlignAsString = "Middle";
            ultraGridColumn3.CellAppearance = appearance30;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn3.Header.Caption = "テナント";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance31.TextVAlignAsString = "Middle";
            ultraGridColumn4.CellAppearance = appearance31;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn4.Header.Caption = "エリア";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance32.TextVAlignAsString = "Middle";
            ultraGridColumn5.CellAppearance = appearance32;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn5.Header.Caption = "ユニット";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance33.TextHAlignAsString = "Right";
            appearance33.TextVAlignAsString = "Middle";
            ultraGridColumn6.CellAppearance = appearance33;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn6.Format = "#,##0.00";
            ultraGridColumn6.Header.Caption = "運転時間[h]";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaskInput = "{double:9.1}";
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance34.TextHAlignAsString = "Right";
            appearance34.TextVAlignAsString = "Middle";
            ultraGridColumn7.CellAppearance = appearance34;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn7.Format = "#,##0.00";
            ultraGridColumn7.Header.Caption = "電力量[kWh]";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.MaskInput = "{double:9.2}";
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance35.TextHAlignAsString = "Right";
            appearance35.TextVAlignAsString = "Middle";
            ultraGridColumn8.CellAppearance = appearance35;
            ultraGridColumn8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn8.Format = "#,##0.00";
            ultraGridColumn8.Header.Caption = "系統内比率合計[%]";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance36.TextHAlignAsString = "Right";
            appearance36.TextVAlignAsString = "Middle";
            ultraGridColumn9.CellAppearance = appearance36;
            ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn9.Format = "#,##0";
            ultraGridColumn9.Header.Caption = "課金金額[円]";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.MaskInput = "{double:9.0}";
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance37.TextHAlignAsString = "Right";
            appearance37.TextVAlignAsString = "Middle";
            ultraGridColumn10.CellAppearance = appearance37;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn10.Format = "#,##0";
            ultraGridColumn10.Header.Caption = "税込金額[円]";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.MaskInput = "{double:9.0}";
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance38.TextHAlignAsString = "Right";
            appearance38.TextVAlignAsString = "Middle";
            ultraGridColumn11.CellAppearance = appearance38;
            ultraGridColumn11.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn11.Format = "#,##0.00";
            ultraGridColumn11.Header.Caption = "時間内運転時間[h]";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.MaskInput = "{double:9.1}";
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance39.TextHAlignAsString = "Right";
            appearance39.TextVAlignAsString = "Middle";
            ultraGridColumn12.CellAppearance = appearance39;
            ultraGridColumn12.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn12.Format = "#,##0.00";
            ultraGridColumn12.Header.Caption = "時間内電力量[kWh]";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.MaskInput = "{double:9.2}";
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance40.TextHAlignAsString = "Right";
            appearance40.TextVAlignAsString = "Middle";
            ultraGridColumn13.CellAppearance = appearance40;
            ultraGridColumn13.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn13.Format = "#,##0.00";
            ultraGridColumn13.Header.Caption = "時間内系統内比率合計[%]";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance41.TextHAlignAsString = "Right";
            appearance41.TextVAlignAsString = "Middle";
            ultraGridColumn14.CellAppearance = appearance41;
            ultraGridColumn14.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn14.Format = "#,##0";
            ultraGridColumn14.Header.Caption = "時間内課金金額[円]";
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.MaskInput = "{double:9.0}";
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance42.TextHAlignAsString = "Right";
            appearance42.TextVAlignAsString = "Middle";
            ultraGridColumn15.CellAppearance = appearance42;
            ultraGridColumn15.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn15.Format = "#,##0";
            ultraGridColumn15.Header.Caption = "時間内税込金額[円]";
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.MaskInput = "{double:9.0}";
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance43.TextHAlignAsString = "Right";
            appearance43.TextVAlignAsString = "Middle";
            ultraGridColumn16.CellAppearance = appearance43;
            ultraGridColumn16.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn16.Format = "#,##0.00";
            ultraGridColumn16.Header.Caption = "時間外運転時間[h]";
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.MaskInput = "{double:9.1}";
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance44.TextHAlignAsString = "Right";
            appearance44.TextVAlignAsString = "Middle";
            ultraGridColumn17.CellAppearance = appearance44;
            ultraGridColumn17.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn17.Format = "#,##0.00";
            ultraGridColumn17.Header.Caption = "時間外電力量[kWh]";
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.MaskInput = "{double:9.2}";
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance45.TextHAlignAsString = "Right";
            appearance45.TextVAlignAsString = "Middle";
            ultraGridColumn18.CellAppearance = appearance45;
            ultraGridColumn18.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn18.Format = "#,##0.00";
            ultraGridColumn18.Header.Caption = "時間外系統内比率合計[%]";
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance46.TextHAlignAsString = "Right";
            appearance46.TextVAlignAsString = "Middle";
            ultraGridColumn19.CellAppearance = appearance46;
            ultraGridColumn19.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn19.Format = "#,##0";
            ultraGridColumn19.Header.Caption = "時間外課金金額[円]";
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.MaskInput = "{double:9.0}";
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance47.TextHAlignAsString = "Right";
            appearance47.TextVAlignAsString = "Middle";
            ultraGridColumn20.CellAppearance = appearance47;
            ultraGridColumn20.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn20.Format = "#,##0";
            ultraGridColumn20.Header.Caption = "時間外税込金額[円]";
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.MaskInput = "{double:9.0}";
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
            ultraGridColumn20});
            appearance48.TextHAlignAsString = "Right";
            appearance48.TextVAlignAsString = "Middle";
            summarySettings4.Appearance = appearance48;
            summarySettings4.DisplayFormat = "合計";
            summarySettings4.GroupBySummaryValueAppearance = appearance49;
            appearance50.TextHAlignAsString = "Right";
            appearance50.TextVAlignAsString = "Middle";
            summarySettings5.Appearance = appearance50;
            summarySettings5.DisplayFormat = "{0:n2}";
            summarySettings5.GroupBySummaryValueAppearance = appearance51;
            appearance52.TextHAlignAsString = "Right";
            appearance52.TextVAlignAsString = "Middle";
            summarySettings6.Appearance = appearance52;
            summarySettings6.DisplayFormat = "{0:n2}";
            summarySettings6.GroupBySummaryValueAppearance = appearance53;
            appearance54.TextHAlignAsString = "Right";
            appearance54.TextVAlignAsString = "Middle";
            summarySettings7.Appearance = appearance54;
            summarySettings7.DisplayFormat = "{0:n2}";
            summarySettings7.GroupBySummaryValueAppearance = appearance55;
            appearance56.TextHAlignAsString = "Right";
            appearance56.TextVAlignAsString = "Middle";
            summarySettings8.Appearance = appearance56;
            summarySettings8.DisplayFormat = "{0}";
            summarySettings8.GroupBySummaryValueAppearance = appearance57;
            appearance58.TextHAlignAsString = "Right";
            appearance58.TextVAlignAsString = "Middle";
            summarySettings9.Appearance = appearance58;
            summarySettings9.DisplayFormat = "{0}";
            summarySettings9.GroupBySummaryValueAppearance = appearance59;
            appearance60.TextHAlignAsString = "Right";
            appearance60.TextVAlignAsString = "Middle";
            summarySettings10.Appearance = appearance60;
            summarySettings10.DisplayFormat = "{0:n2}";
            summarySettings10.GroupBySummaryValueAppearance = appearance61;
            appearance62.TextHAlignAsString = "Right";
            appearance62.TextVAlignAsString = "Middle";
            summarySettings11.Appearance = appearance62;
            summarySettings11.DisplayFormat = "{0:n2}";
            summarySettings11.GroupBySummaryValueAppearance = appearance63;
            appearance64.TextHAlignAsString = "Right";
            appearance64.TextVAlignAsString = "Middle";
            summarySettings12.Appearance = appearance64;
            summarySettings12.DisplayFormat = "{0:n2}";
            summarySettings12.GroupBySummaryValueAppearance = appearance65;
            appearance66.TextHAlignAsString = "Right";
            appearance66.TextVAlignAsString = "Middle";
            summarySettings13.Appearance = appearance66;
            summarySettings13.DisplayFormat = "{0}";
            summarySettings13.GroupBySummaryValueAppearance = appearance67;
            appearance68.TextHAlignAsString = "Right";
            appearance68.TextVAlignAsString = "Middle";
            summarySettings14.Appearance = appearance68;
            summarySettings14.DisplayFormat = "{0}";
            summarySettings14.GroupBySummaryValueAppearance = appearance69;
            appearance70.TextHAlignAsString = "Right";
            appearance70.TextVAlignAsString = "Middle";
            summarySettings15.Appearance = appearance70;
            summarySettings15.DisplayFormat = "{0:n2}";
            summarySettings15.GroupBySummaryValueAppearance = appearance71;
            appearance72.TextHAlignAsString = "Right";
            appearance72.TextVAlignAsString = "Middle";
            summarySettings16.Appearance = appearance72;
            summarySettings16.DisplayFormat = "{0:n2}";
            summarySettings16.GroupBySummaryValueAppearance = appearance73;
            appearance74.TextHAlignAsString = "Right";
            appearance74.TextVAlignAsString = "Middle";
            summarySettings17.Appearance = appearance74;
            summarySettings17.DisplayFormat = "{0:n2}";
            summarySettings17.GroupBySummaryValueAppearance = appearance75;
            appearance76.TextHAlignAsString = "Right";
            appearance76.TextVAlignAsString = "Middle";
            summarySettings18.Appearance = appearance76;
            summarySettings18.DisplayFormat = "{0}";
            summarySettings18.GroupBySummaryValueAppearance = appearance77;
            appearance78.TextHAlignAsString = "Right";
            appearance78.TextVAlignAsString = "Middle";
            summarySettings19.Appearance = appearance78;
            summarySettings19.DisplayFormat = "{0}";
            summarySettings19.GroupBySummaryValueAppearance = appearance79;
            ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings4,
            summarySettings5,
            summarySettings6,
            summarySettings7,
            summarySettings8,
            summarySettings9,
            summarySettings10,
            summarySettings11,
            summarySettings12,
            summarySettings13,
            summarySettings14,
            summarySettings15,
            summarySettings16,
            summarySettings17,
            summarySettings18,
            summarySettings19});
            ultraGridBand1.SummaryFooterCaption = "";
            this.ListGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ListGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ListGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance80.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance80.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance80.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance80.BorderColor = System.Drawing.SystemColors.Window;
            this.ListGrid.DisplayLayout.GroupByBox.Appearance = appearance80;
            appearance81.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ListGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance81;
            this.ListGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance82.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance82.BackColor2 = System.Drawing.SystemColors.Control;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance82.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ListGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance82;
            this.ListGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ListGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.ListGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            appearance83.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ListGrid.DisplayLayout.Override.ActiveCellAppearance = appearance83;
            appearance84.BackColor = System.Drawing.SystemColors.Highlight;
            appearance84.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ListGrid.DisplayLayout.Override.ActiveRowAppearance = appearance84;
            this.ListGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ListGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ListGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ListGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            this.ListGrid.DisplayLayout.Override.CardAreaAppearance = appearance85;
            appearance86.BorderColor = System.Drawing.Color.Silver;
            appearance86.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ListGrid.DisplayLayout.Override.CellAppearance = appearance86;
            this.ListGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ListGrid.DisplayLayout.Override.CellPadding = 0;
            appearance87.BackColor = System.Drawing.SystemColors.Control;
            appearance87.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance87.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance87.BorderColor = System.Drawing.SystemColors.Window;
            this.ListGrid.DisplayLayout.Override.GroupByRowAppearance = appearance87;
            appearance88.TextHAlignAsString = "Left";
            this.ListGrid.DisplayLayout.Override.HeaderAppearance = appearance88;
            this.ListGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            appearance89.BorderColor = System.Drawing.Color.Silver;
            this.ListGrid.DisplayLayout.Override.RowAppearance = appearance89;
            this.ListGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ListGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.ListGrid.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ListGrid.DisplayLayout.Override.SummaryFooterSpacingBefore = 20;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            this.ListGrid.DisplayLayout.Override.SummaryValueAppearance = appearance90;
            appearance91.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ListGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance91;
            this.ListGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ListGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListGrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ListGrid.Location = new System.Drawing.Point(3, 124);
            this.ListGrid.Name = "ListGrid";
            this.ListGrid.Size = new System.Drawing.Size(716, 151);
            this.ListGrid.TabIndex = 0;
            this.ListGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ListGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ListGrid_InitializeLayout);
            this.ListGrid.ExternalSummaryValueRequested += new Infragistics.Win.UltraWinGrid.ExternalSummaryValueRequestedEventHandler(this.ListGrid_ExternalSummaryValueRequested);
            // 
            // ListDataSource
            // 
            ListNoUltraDataColumn.DataType = typeof(int);
            ListOperationTimeUltraDataColumn.DataType = typeof(float);
            ListElectricEnergyUltraDataColumn.DataType = typeof(float);
            ListRatioUltraDataColumn.DataType = typeof(float);
            ListChargeAmountUltraDataColumn.DataType = typeof(float);
            ListIncludingTaxUltraDataColumn.DataType = typeof(float);
            ListInTimeOperationTimeUltraDataColumn.DataType = typeof(float);
            ListInTimeElectricEnergyUltraDataColumn.DataType = typeof(float);
            ListInTimeRatioUltraDataColumn.DataType = typeof(float);
            ListInTimeChargeAmountUltraDataColumn.DataType = typeof(float);
            InTimeListIncludingTaxUltraDataColumn.DataType = typeof(float);
            InTimeListOutTimeOperationTimeUltraDataColumn.DataType = typeof(float);
            OutTimeListOutTimeElectricEnergyUltraDataColumn.DataType = typeof(float);
            OutTimeListOutTimeRatioUltraDataColumn.DataType = typeof(float);
            OutTimeListOutTimeChargeAmountUltraDataColumn.DataType = typeof(float);
            OutTimeListOutTimeIncludingTaxUltraDataColumn.DataType = typeof(float);
            this.ListDataSource.Band.Columns.AddRange(new object[] {
            ListNoUltraDataColumn,
            ListFloorUltraDataColumn,
            ListTenantUltraDataColumn,
            ListAreaUltraDataColumn,
            ListUnitUltraDataColumn,
            ListOperationTimeUltraDataColumn,
            ListElectricEnergyUltraDataColumn,
            ListRatioUltraDataColumn,
            ListChargeAmountUltraDataColumn,
            ListIncludingTaxUltraDataColumn,
            ListInTimeOperationTimeUltraDataColumn,
            ListInTimeElectricEnergyUltraDataColumn,
            ListInTimeRatioUltraDataColumn,
            ListInTimeChargeAmountUltraDataColumn,
            InTimeListIncludingTaxUltraDataColumn,
            InTimeListOutTimeOperationTimeUltraDataColumn,
            OutTimeListOutTimeElectricEnergyUltraDataColumn,
            OutTimeListOutTimeRatioUltraDataColumn,
            OutTimeListOutTimeChargeAmountUltraDataColumn,
            OutTimeListOutTimeIncludingTaxUltraDataColumn});
            this.ListDataSource.Band.Key = "バンド 0";
            // 
            // ListFootorSplitter
            // 
            this.ListFootorSplitter.BackColor = System.Drawing.Color.Transparent;
            this.ListFootorSplitter.ButtonExtent = 800;
            this.ListFootorSplitter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005SplitterButton;
            this.ListFootorSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ListFootorSplitter.Location = new System.Drawing.Point(3, 275);
            this.ListFootorSplitter.Name = "ListFootorSplitter";
            this.ListFootorSplitter.RestoreExtent = 33;
            this.ListFootorSplitter.Size = new System.Drawing.Size(716, 6);
            this.ListFootorSplitter.TabIndex = 4;
            // 
            // ListFootorPanel
            // 
            this.ListFootorPanel.Controls.Add(this.ListHeaterFlowLayoutPanel);
            this.ListFootorPanel.Controls.Add(this.ListRateDescriptionLabel);
            this.ListFootorPanel.Controls.Add(this.ListTotalFlowLayoutPanel);
            this.ListFootorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ListFootorPanel.Location = new System.Drawing.Point(3, 281);
            this.ListFootorPanel.Name = "ListFootorPanel";
            this.ListFootorPanel.Size = new System.Drawing.Size(716, 56);
            this.ListFootorPanel.TabIndex = 3;
            // 
            // ListHeaterFlowLayoutPanel
            // 
            this.ListHeaterFlowLayoutPanel.Controls.Add(this.ListOutCrankCaptionLabel);
            this.ListHeaterFlowLayoutPanel.Controls.Add(this.ListOutCrankLabel);
            this.ListHeaterFlowLayoutPanel.Controls.Add(this.ListInTimeOutCrankLabel);
            this.ListHeaterFlowLayoutPanel.Controls.Add(this.ListOutTimeOutCrankLabel);
            this.ListHeaterFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListHeaterFlowLayoutPanel.Location = new System.Drawing.Point(0, 56);
            this.ListHeaterFlowLayoutPanel.Name = "ListHeaterFlowLayoutPanel";
            this.ListHeaterFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(20, 8, 10, 8);
            this.ListHeaterFlowLayoutPanel.Size = new System.Drawing.Size(716, 0);
            this.ListHeaterFlowLayoutPanel.TabIndex = 8;
            //
            // ListOutCrankCaptionLabel
            // 
            this.ListOutCrankCaptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ListOutCrankCaptionLabel.AutoSize = true;
            this.ListOutCrankCaptionLabel.Location = new System.Drawing.Point(23, 8);
            this.ListOutCrankCaptionLabel.Name = "ListOutCrankCaptionLabel";
            this.ListOutCrankCaptionLabel.Size = new System.Drawing.Size(89, 12);
            this.ListOutCrankCaptionLabel.TabIndex = 1;
            this.ListOutCrankCaptionLabel.Text = "室外ヒーター比率";
            // 
            // ListOutCrankLabel
            // 
            this.ListOutCrankLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ListOutCrankLabel.AutoSize = true;
            this.ListOutCrankLabel.Location = new System.Drawing.Point(118, 8);
            this.ListOutCrankLabel.Name = "ListOutCrankLabel";
            this.ListOutCrankLabel.Size = new System.Drawing.Size(103, 12);
            this.ListOutCrankLabel.TabIndex = 2;
            this.ListOutCrankLabel.Text = "合計比率 100.00[%]";
            // 
            // ListInTimeOutCrankLabel
            // 
            this.ListInTimeOutCrankLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ListInTimeOutCrankLabel.AutoSize = true;
            this.ListInTimeOutCrankLabel.Location = new System.Drawing.Point(227, 8);
            this.ListInTimeOutCrankLabel.Name = "ListInTimeOutCrankLabel";
            this.ListInTimeOutCrankLabel.Size = new System.Drawing.Size(85, 12);
            this.ListInTimeOutCrankLabel.TabIndex = 3;
            this.ListInTimeOutCrankLabel.Text = "時間内 50.00[%]";
            // 
            // ListOutTimeOutCrankLabel
            // 
            this.ListOutTimeOutCrankLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ListOutTimeOutCrankLabel.AutoSize = true;
            this.ListOutTimeOutCrankLabel.Location = new System.Drawing.Point(318, 8);
            this.ListOutTimeOutCrankLabel.Name = "ListOutTimeOutCrankLabel";
            this.ListOutTimeOutCrankLabel.Size = new System.Drawing.Size(85, 12);
            this.ListOutTimeOutCrankLabel.TabIndex = 4;
            this.ListOutTimeOutCrankLabel.Text = "時間外 50.00[%]";
            // 
            // ListRateDescriptionLabel
            // 
            this.ListRateDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ListRateDescriptionLabel.Location = new System.Drawing.Point(0, 28);
            this.ListRateDescriptionLabel.Name = "ListRateDescriptionLabel";
            this.ListRateDescriptionLabel.Padding = new System.Windows.Forms.Padding(5);
            this.ListRateDescriptionLabel.Size = new System.Drawing.Size(716, 28);
            this.ListRateDescriptionLabel.TabIndex = 7;
            this.ListRateDescriptionLabel.Text = "比率[%]は、空調機系統ごとに、室内機の使用状況を百分率で計算した値です。";
            this.ListRateDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ListTotalFlowLayoutPanel
            // 
            this.ListTotalFlowLayoutPanel.Controls.Add(this.ListOutTimeUnitPriceLabel);
            this.ListTotalFlowLayoutPanel.Controls.Add(this.ListInTimeUnitPriceLabel);
            this.ListTotalFlowLayoutPanel.Controls.Add(this.ListUnitPriceLabel);
            this.ListTotalFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ListTotalFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.ListTotalFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.ListTotalFlowLayoutPanel.Name = "ListTotalFlowLayoutPanel";
            this.ListTotalFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.ListTotalFlowLayoutPanel.Size = new System.Drawing.Size(716, 28);
            this.ListTotalFlowLayoutPanel.TabIndex = 6;
            //
            // ListOutTimeUnitPriceLabel
            // 
            this.ListOutTimeUnitPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ListOutTimeUnitPriceLabel.AutoSize = true;
            this.ListOutTimeUnitPriceLabel.Location = new System.Drawing.Point(630, 8);
            this.ListOutTimeUnitPriceLabel.Name = "ListOutTimeUnitPriceLabel";
            this.ListOutTimeUnitPriceLabel.Size = new System.Drawing.Size(63, 12);
            this.ListOutTimeUnitPriceLabel.TabIndex = 0;
            this.ListOutTimeUnitPriceLabel.Text = "時間外 1円";
            // 
            // ListInTimeUnitPriceLabel
            // 
            this.ListInTimeUnitPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ListInTimeUnitPriceLabel.AutoSize = true;
            this.ListInTimeUnitPriceLabel.Location = new System.Drawing.Point(561, 8);
            this.ListInTimeUnitPriceLabel.Name = "ListInTimeUnitPriceLabel";
            this.ListInTimeUnitPriceLabel.Size = new System.Drawing.Size(63, 12);
            this.ListInTimeUnitPriceLabel.TabIndex = 0;
            this.ListInTimeUnitPriceLabel.Text = "時間内 1円";
            // 
            // ListUnitPriceLabel
            // 
            this.ListUnitPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ListUnitPriceLabel.AutoSize = true;
            this.ListUnitPriceLabel.Location = new System.Drawing.Point(444, 8);
            this.ListUnitPriceLabel.Name = "ListUnitPriceLabel";
            this.ListUnitPriceLabel.Size = new System.Drawing.Size(111, 12);
            this.ListUnitPriceLabel.TabIndex = 0;
            this.ListUnitPriceLabel.Text = "電気料金単価(1kwh)";
            // 
            // ListHeaderSplitter
            // 
            this.ListHeaderSplitter.BackColor = System.Drawing.Color.Transparent;
            this.ListHeaderSplitter.ButtonExtent = 800;
            this.ListHeaderSplitter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005SplitterButton;
            this.ListHeaderSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.ListHeaderSplitter.Location = new System.Drawing.Point(3, 118);
            this.ListHeaderSplitter.Name = "ListHeaderSplitter";
            this.ListHeaderSplitter.RestoreExtent = 115;
            this.ListHeaderSplitter.Size = new System.Drawing.Size(716, 6);
            this.ListHeaderSplitter.TabIndex = 2;
            // 
            // ListHeaderPanel
            // 
            this.ListHeaderPanel.Controls.Add(this.ListCreatedNameLabel);
            this.ListHeaderPanel.Controls.Add(this.ListEndNameLabel);
            this.ListHeaderPanel.Controls.Add(this.ListCreatedDateLabel);
            this.ListHeaderPanel.Controls.Add(this.ListEndDateLabel);
            this.ListHeaderPanel.Controls.Add(this.ListBeginNameLabel);
            this.ListHeaderPanel.Controls.Add(this.ListBeginDateLabel);
            this.ListHeaderPanel.Controls.Add(this.ListPeriodLabel);
            this.ListHeaderPanel.Controls.Add(this.ListEnergyReportTitleLabel);
            this.ListHeaderPanel.Controls.Add(this.ListBuildingNameLabel);
            this.ListHeaderPanel.Controls.Add(this.ListRateReportTitleLabel);
            this.ListHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ListHeaderPanel.Location = new System.Drawing.Point(3, 3);
            this.ListHeaderPanel.Name = "ListHeaderPanel";
            this.ListHeaderPanel.Size = new System.Drawing.Size(716, 115);
            this.ListHeaderPanel.TabIndex = 1;
            // 
            // ListCreatedNameLabel
            // 
            this.ListCreatedNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ListCreatedNameLabel.AutoSize = true;
            this.ListCreatedNameLabel.Location = new System.Drawing.Point(570, 89);
            this.ListCreatedNameLabel.Name = "ListCreatedNameLabel";
            this.ListCreatedNameLabel.Size = new System.Drawing.Size(41, 12);
            this.ListCreatedNameLabel.TabIndex = 10;
            this.ListCreatedNameLabel.Text = "作成日";
            // 
            // ListEndNameLabel
            // 
            this.ListEndNameLabel.AutoSize = true;
            this.ListEndNameLabel.Location = new System.Drawing.Point(124, 89);
            this.ListEndNameLabel.Name = "ListEndNameLabel";
            this.ListEndNameLabel.Size = new System.Drawing.Size(41, 12);
            this.ListEndNameLabel.TabIndex = 9;
            this.ListEndNameLabel.Text = "終了日";
            // 
            // ListCreatedDateLabel
            // 
            this.ListCreatedDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ListCreatedDateLabel.AutoSize = true;
            this.ListCreatedDateLabel.Location = new System.Drawing.Point(614, 89);
            this.ListCreatedDateLabel.Name = "ListCreatedDateLabel";
            this.ListCreatedDateLabel.Size = new System.Drawing.Size(79, 12);
            this.ListCreatedDateLabel.TabIndex = 7;
            this.ListCreatedDateLabel.Text = "YYYY/MM/DD";
            // 
            // ListEndDateLabel
            // 
            this.ListEndDateLabel.AutoSize = true;
            this.ListEndDateLabel.Location = new System.Drawing.Point(168, 89);
            this.ListEndDateLabel.Name = "ListEndDateLabel";
            this.ListEndDateLabel.Size = new System.Drawing.Size(79, 12);
            this.ListEndDateLabel.TabIndex = 4;
            this.ListEndDateLabel.Text = "YYYY/MM/DD";
            // 
            // ListBeginNameLabel
            // 
            this.ListBeginNameLabel.AutoSize = true;
            this.ListBeginNameLabel.Location = new System.Drawing.Point(124, 68);
            this.ListBeginNameLabel.Name = "ListBeginNameLabel";
            this.ListBeginNameLabel.Size = new System.Drawing.Size(41, 12);
            this.ListBeginNameLabel.TabIndex = 3;
            this.ListBeginNameLabel.Text = "開始日";
            // 
            // ListBeginDateLabel
            // 
            this.ListBeginDateLabel.AutoSize = true;
            this.ListBeginDateLabel.Location = new System.Drawing.Point(168, 68);
            this.ListBeginDateLabel.Name = "ListBeginDateLabel";
            this.ListBeginDateLabel.Size = new System.Drawing.Size(79, 12);
            this.ListBeginDateLabel.TabIndex = 3;
            this.ListBeginDateLabel.Text = "YYYY/MM/DD";
            // 
            // ListPeriodLabel
            // 
            this.ListPeriodLabel.AutoSize = true;
            this.ListPeriodLabel.Location = new System.Drawing.Point(57, 47);
            this.ListPeriodLabel.Name = "ListPeriodLabel";
            this.ListPeriodLabel.Size = new System.Drawing.Size(53, 12);
            this.ListPeriodLabel.TabIndex = 2;
            this.ListPeriodLabel.Text = "検針期間";
            // 
            // ListEnergyReportTitleLabel
            // 
            this.ListEnergyReportTitleLabel.AutoSize = true;
            this.ListEnergyReportTitleLabel.Location = new System.Drawing.Point(144, 24);
            this.ListEnergyReportTitleLabel.Name = "ListEnergyReportTitleLabel";
            this.ListEnergyReportTitleLabel.Size = new System.Drawing.Size(258, 12);
            this.ListEnergyReportTitleLabel.TabIndex = 1;
            this.ListEnergyReportTitleLabel.Text = "空調機器　電力按分結果　<レポート名称>　一覧表";
            // 
            // ListBuildingNameLabel
            // 
            this.ListBuildingNameLabel.AutoSize = true;
            this.ListBuildingNameLabel.Location = new System.Drawing.Point(6, 6);
            this.ListBuildingNameLabel.Name = "ListBuildingNameLabel";
            this.ListBuildingNameLabel.Size = new System.Drawing.Size(47, 12);
            this.ListBuildingNameLabel.TabIndex = 0;
            this.ListBuildingNameLabel.Text = "ビル名称";
            // 
            // ListRateReportTitleLabel
            // 
            this.ListRateReportTitleLabel.AutoSize = true;
            this.ListRateReportTitleLabel.Location = new System.Drawing.Point(144, 24);
            this.ListRateReportTitleLabel.Name = "ListRateReportTitleLabel";
            this.ListRateReportTitleLabel.Size = new System.Drawing.Size(258, 12);
            this.ListRateReportTitleLabel.TabIndex = 8;
            this.ListRateReportTitleLabel.Text = "空調機器　比率按分結果　<レポート名称>　一覧表";
            // 
            // Summary1TabPage
            // 
            this.Summary1TabPage.Controls.Add(this.Summary1Grid);
            this.Summary1TabPage.Controls.Add(this.Summary1FootorSplitter);
            this.Summary1TabPage.Controls.Add(this.Summary1FootorPanel);
            this.Summary1TabPage.Controls.Add(this.Summary1HeaderSplitter);
            this.Summary1TabPage.Controls.Add(this.Summary1HeaderPanel);
            this.Summary1TabPage.Location = new System.Drawing.Point(4, 22);
            this.Summary1TabPage.Name = "Summary1TabPage";
            this.Summary1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Summary1TabPage.Size = new System.Drawing.Size(722, 340);
            this.Summary1TabPage.TabIndex = 1;
            this.Summary1TabPage.Text = "集計表1";
            this.Summary1TabPage.UseVisualStyleBackColor = true;
            // 
            // Summary1Grid
            // 
            this.Summary1Grid.DataSource = this.Summary1DataSource;
            appearance92.BackColor = System.Drawing.SystemColors.Window;
            appearance92.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.Summary1Grid.DisplayLayout.Appearance = appearance92;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance93.TextVAlignAsString = "Middle";
            ultraGridColumn21.CellAppearance = appearance93;
            ultraGridColumn21.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn21.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Text;
            ultraGridColumn21.Header.Caption = "項目1";
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance94.TextVAlignAsString = "Middle";
            ultraGridColumn22.CellAppearance = appearance94;
            ultraGridColumn22.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn22.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Text;
            ultraGridColumn22.Header.Caption = "項目2";
            ultraGridColumn22.Header.VisiblePosition = 1;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance95.TextHAlignAsString = "Right";
            appearance95.TextVAlignAsString = "Middle";
            ultraGridColumn23.CellAppearance = appearance95;
            ultraGridColumn23.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn23.Format = "#,##0.00";
            ultraGridColumn23.Header.Caption = "運転時間[h]";
            ultraGridColumn23.Header.VisiblePosition = 2;
            ultraGridColumn23.MaskInput = "{double:9.1}";
            ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance96.TextHAlignAsString = "Right";
            appearance96.TextVAlignAsString = "Middle";
            ultraGridColumn24.CellAppearance = appearance96;
            ultraGridColumn24.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn24.Format = "#,##0.00";
            ultraGridColumn24.Header.Caption = "電力量[kWh]";
            ultraGridColumn24.Header.VisiblePosition = 3;
            ultraGridColumn24.MaskInput = "{double:9.2}";
            ultraGridColumn24.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance97.TextHAlignAsString = "Right";
            appearance97.TextVAlignAsString = "Middle";
            ultraGridColumn25.CellAppearance = appearance97;
            ultraGridColumn25.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn25.Format = "#,##0.00";
            ultraGridColumn25.Header.Caption = "系統内比率合計[%]";
            ultraGridColumn25.Header.VisiblePosition = 4;
            ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance98.TextHAlignAsString = "Right";
            appearance98.TextVAlignAsString = "Middle";
            ultraGridColumn26.CellAppearance = appearance98;
            ultraGridColumn26.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn26.Format = "#,##0";
            ultraGridColumn26.Header.Caption = "課金金額[円]";
            ultraGridColumn26.Header.VisiblePosition = 5;
            ultraGridColumn26.MaskInput = "{double:9.0}";
            ultraGridColumn26.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance99.TextHAlignAsString = "Right";
            appearance99.TextVAlignAsString = "Middle";
            ultraGridColumn27.CellAppearance = appearance99;
            ultraGridColumn27.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn27.Format = "#,##0";
            ultraGridColumn27.Header.Caption = "税込金額[円]";
            ultraGridColumn27.Header.VisiblePosition = 6;
            ultraGridColumn27.MaskInput = "{double:9.0}";
            ultraGridColumn27.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance100.TextHAlignAsString = "Right";
            appearance100.TextVAlignAsString = "Middle";
            ultraGridColumn28.CellAppearance = appearance100;
            ultraGridColumn28.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn28.Format = "#,##0.00";
            ultraGridColumn28.Header.Caption = "時間内運転時間[h]";
            ultraGridColumn28.Header.VisiblePosition = 7;
            ultraGridColumn28.MaskInput = "{double:9.1}";
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance101.TextHAlignAsString = "Right";
            appearance101.TextVAlignAsString = "Middle";
            ultraGridColumn29.CellAppearance = appearance101;
            ultraGridColumn29.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn29.Format = "#,##0.00";
            ultraGridColumn29.Header.Caption = "時間内電力量[kWh]";
            ultraGridColumn29.Header.VisiblePosition = 8;
            ultraGridColumn29.MaskInput = "{double:9.2}";
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance102.TextHAlignAsString = "Right";
            appearance102.TextVAlignAsString = "Middle";
            ultraGridColumn30.CellAppearance = appearance102;
            ultraGridColumn30.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn30.Format = "#,##0.00";
            ultraGridColumn30.Header.Caption = "時間内系統内比率合計[%]";
            ultraGridColumn30.Header.VisiblePosition = 9;
            ultraGridColumn30.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance103.TextHAlignAsString = "Right";
            appearance103.TextVAlignAsString = "Middle";
            ultraGridColumn31.CellAppearance = appearance103;
            ultraGridColumn31.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn31.Format = "#,##0";
            ultraGridColumn31.Header.Caption = "時間内課金金額[円]";
            ultraGridColumn31.Header.VisiblePosition = 10;
            ultraGridColumn31.MaskInput = "{double:9.0}";
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance104.TextHAlignAsString = "Right";
            appearance104.TextVAlignAsString = "Middle";
            ultraGridColumn32.CellAppearance = appearance104;
            ultraGridColumn32.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn32.Format = "#,##0";
            ultraGridColumn32.Header.Caption = "時間内税込金額[円]";
            ultraGridColumn32.Header.VisiblePosition = 11;
            ultraGridColumn32.MaskInput = "{double:9.0}";
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance105.TextHAlignAsString = "Right";
            appearance105.TextVAlignAsString = "Middle";
            ultraGridColumn33.CellAppearance = appearance105;
            ultraGridColumn33.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn33.Format = "#,##0.00";
            ultraGridColumn33.Header.Caption = "時間外運転時間[h]";
            ultraGridColumn33.Header.VisiblePosition = 12;
            ultraGridColumn33.MaskInput = "{double:9.1}";
            ultraGridColumn34.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance106.TextHAlignAsString = "Right";
            appearance106.TextVAlignAsString = "Middle";
            ultraGridColumn34.CellAppearance = appearance106;
            ultraGridColumn34.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn34.Format = "#,##0.00";
            ultraGridColumn34.Header.Caption = "時間外電力量[kWh]";
            ultraGridColumn34.Header.VisiblePosition = 13;
            ultraGridColumn34.MaskInput = "{double:9.2}";
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance107.TextHAlignAsString = "Right";
            appearance107.TextVAlignAsString = "Middle";
            ultraGridColumn35.CellAppearance = appearance107;
            ultraGridColumn35.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn35.Format = "#,##0.00";
            ultraGridColumn35.Header.Caption = "時間外系統内比率合計[%]";
            ultraGridColumn35.Header.VisiblePosition = 14;
            ultraGridColumn35.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance108.TextHAlignAsString = "Right";
            appearance108.TextVAlignAsString = "Middle";
            ultraGridColumn36.CellAppearance = appearance108;
            ultraGridColumn36.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn36.Format = "#,##0";
            ultraGridColumn36.Header.Caption = "時間外課金金額[円]";
            ultraGridColumn36.Header.VisiblePosition = 15;
            ultraGridColumn36.MaskInput = "{double:9.0}";
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance109.TextHAlignAsString = "Right";
            appearance109.TextVAlignAsString = "Middle";
            ultraGridColumn37.CellAppearance = appearance109;
            ultraGridColumn37.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn37.Format = "#,##0";
            ultraGridColumn37.Header.Caption = "時間外税込金額[円]";
            ultraGridColumn37.Header.VisiblePosition = 16;
            ultraGridColumn37.MaskInput = "{double:9.0}";
            Scm1UltraGridBand.Columns.AddRange(new object[] {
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
            ultraGridColumn37});
            summarySettings20.DisplayFormat = "{0}";
            summarySettings20.GroupBySummaryValueAppearance = appearance110;
            appearance111.TextHAlignAsString = "Right";
            appearance111.TextVAlignAsString = "Middle";
            summarySettings21.Appearance = appearance111;
            summarySettings21.DisplayFormat = "{0:n2}";
            summarySettings21.GroupBySummaryValueAppearance = appearance112;
            appearance113.TextHAlignAsString = "Right";
            appearance113.TextVAlignAsString = "Middle";
            summarySettings22.Appearance = appearance113;
            summarySettings22.DisplayFormat = "{0:n2}";
            summarySettings22.GroupBySummaryValueAppearance = appearance114;
            appearance115.TextHAlignAsString = "Right";
            appearance115.TextVAlignAsString = "Middle";
            summarySettings23.Appearance = appearance115;
            summarySettings23.DisplayFormat = "{0:n2}";
            summarySettings23.GroupBySummaryValueAppearance = appearance116;
            appearance117.TextHAlignAsString = "Right";
            appearance117.TextVAlignAsString = "Middle";
            summarySettings24.Appearance = appearance117;
            summarySettings24.DisplayFormat = "{0}";
            summarySettings24.GroupBySummaryValueAppearance = appearance118;
            appearance119.TextHAlignAsString = "Right";
            appearance119.TextVAlignAsString = "Middle";
            summarySettings25.Appearance = appearance119;
            summarySettings25.DisplayFormat = "{0}";
            summarySettings25.GroupBySummaryValueAppearance = appearance120;
            appearance121.TextHAlignAsString = "Right";
            appearance121.TextVAlignAsString = "Middle";
            summarySettings26.Appearance = appearance121;
            summarySettings26.DisplayFormat = "{0:n2}";
            summarySettings26.GroupBySummaryValueAppearance = appearance122;
            appearance123.TextHAlignAsString = "Right";
            appearance123.TextVAlignAsString = "Middle";
            summarySettings27.Appearance = appearance123;
            summarySettings27.DisplayFormat = "{0:n2}";
            summarySettings27.GroupBySummaryValueAppearance = appearance124;
            appearance125.TextHAlignAsString = "Right";
            appearance125.TextVAlignAsString = "Middle";
            summarySettings28.Appearance = appearance125;
            summarySettings28.DisplayFormat = "{0:n2}";
            summarySettings28.GroupBySummaryValueAppearance = appearance126;
            appearance127.TextHAlignAsString = "Right";
            appearance127.TextVAlignAsString = "Middle";
            summarySettings29.Appearance = appearance127;
            summarySettings29.DisplayFormat = "{0}";
            summarySettings29.GroupBySummaryValueAppearance = appearance128;
            appearance129.TextHAlignAsString = "Right";
            appearance129.TextVAlignAsString = "Middle";
            summarySettings30.Appearance = appearance129;
            summarySettings30.DisplayFormat = "{0}";
            summarySettings30.GroupBySummaryValueAppearance = appearance130;
            appearance131.TextHAlignAsString = "Right";
            appearance131.TextVAlignAsString = "Middle";
            summarySettings31.Appearance = appearance131;
            summarySettings31.DisplayFormat = "{0:n2}";
            summarySettings31.GroupBySummaryValueAppearance = appearance132;
            appearance133.TextHAlignAsString = "Right";
            appearance133.TextVAlignAsString = "Middle";
            summarySettings32.Appearance = appearance133;
            summarySettings32.DisplayFormat = "{0:n2}";
            summarySettings32.GroupBySummaryValueAppearance = appearance134;
            appearance135.TextHAlignAsString = "Right";
            appearance135.TextVAlignAsString = "Middle";
            summarySettings33.Appearance = appearance135;
            summarySettings33.DisplayFormat = "{0:n2}";
            summarySettings33.GroupBySummaryValueAppearance = appearance136;
            appearance137.TextHAlignAsString = "Right";
            appearance137.TextVAlignAsString = "Middle";
            summarySettings34.Appearance = appearance137;
            summarySettings34.DisplayFormat = "{0}";
            summarySettings34.GroupBySummaryValueAppearance = appearance138;
            appearance139.TextHAlignAsString = "Right";
            appearance139.TextVAlignAsString = "Middle";
            summarySettings35.Appearance = appearance139;
            summarySettings35.DisplayFormat = "{0}";
            summarySettings35.GroupBySummaryValueAppearance = appearance140;
            Scm1UltraGridBand.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings20,
            summarySettings21,
            summarySettings22,
            summarySettings23,
            summarySettings24,
            summarySettings25,
            summarySettings26,
            summarySettings27,
            summarySettings28,
            summarySettings29,
            summarySettings30,
            summarySettings31,
            summarySettings32,
            summarySettings33,
            summarySettings34,
            summarySettings35});
            Scm1UltraGridBand.SummaryFooterCaption = "";
            this.Summary1Grid.DisplayLayout.BandsSerializer.Add(Scm1UltraGridBand);
            this.Summary1Grid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Summary1Grid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance141.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance141.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance141.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance141.BorderColor = System.Drawing.SystemColors.Window;
            this.Summary1Grid.DisplayLayout.GroupByBox.Appearance = appearance141;
            appearance142.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Summary1Grid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance142;
            this.Summary1Grid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Summary1Grid.DisplayLayout.GroupByBox.Hidden = true;
            appearance143.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance143.BackColor2 = System.Drawing.SystemColors.Control;
            appearance143.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance143.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Summary1Grid.DisplayLayout.GroupByBox.PromptAppearance = appearance143;
            this.Summary1Grid.DisplayLayout.MaxColScrollRegions = 1;
            this.Summary1Grid.DisplayLayout.MaxRowScrollRegions = 1;
            this.Summary1Grid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance144.BackColor = System.Drawing.SystemColors.Window;
            appearance144.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Summary1Grid.DisplayLayout.Override.ActiveCellAppearance = appearance144;
            appearance145.BackColor = System.Drawing.SystemColors.Highlight;
            appearance145.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Summary1Grid.DisplayLayout.Override.ActiveRowAppearance = appearance145;
            this.Summary1Grid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.Summary1Grid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Summary1Grid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance146.BackColor = System.Drawing.SystemColors.Window;
            this.Summary1Grid.DisplayLayout.Override.CardAreaAppearance = appearance146;
            appearance147.BorderColor = System.Drawing.Color.Silver;
            appearance147.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.Summary1Grid.DisplayLayout.Override.CellAppearance = appearance147;
            this.Summary1Grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Summary1Grid.DisplayLayout.Override.CellPadding = 0;
            this.Summary1Grid.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
            appearance148.TextHAlignAsString = "Left";
            this.Summary1Grid.DisplayLayout.Override.HeaderAppearance = appearance148;
            this.Summary1Grid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Summary1Grid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance149.BackColor = System.Drawing.SystemColors.Window;
            appearance149.BorderColor = System.Drawing.Color.Silver;
            this.Summary1Grid.DisplayLayout.Override.RowAppearance = appearance149;
            this.Summary1Grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.Summary1Grid.DisplayLayout.Override.SummaryDisplayArea = ((Infragistics.Win.UltraWinGrid.SummaryDisplayAreas)((Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed | Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.RootRowsFootersOnly)));
            this.Summary1Grid.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.Summary1Grid.DisplayLayout.Override.SummaryFooterSpacingBefore = 0;
            appearance150.BackColor = System.Drawing.SystemColors.Window;
            appearance150.TextHAlignAsString = "Right";
            this.Summary1Grid.DisplayLayout.Override.SummaryValueAppearance = appearance150;
            appearance151.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Summary1Grid.DisplayLayout.Override.TemplateAddRowAppearance = appearance151;
            this.Summary1Grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Summary1Grid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Summary1Grid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Summary1Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Summary1Grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Summary1Grid.Location = new System.Drawing.Point(3, 124);
            this.Summary1Grid.Name = "Summary1Grid";
            this.Summary1Grid.Size = new System.Drawing.Size(716, 151);
            this.Summary1Grid.TabIndex = 0;
            this.Summary1Grid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.Summary1Grid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.Summary1Grid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Summary1Grid_InitializeLayout);
            this.Summary1Grid.ExternalSummaryValueRequested += new Infragistics.Win.UltraWinGrid.ExternalSummaryValueRequestedEventHandler(this.SummaryGrid_ExternalSummaryValueRequested);
            // 
            // Summary1DataSource
            // 
            Scm1OperationTimeUltraDataColumn.DataType = typeof(float);
            Scm1ElectricEnergyUltraDataColumn.DataType = typeof(float);
            Scm1RatioUltraDataColumn.DataType = typeof(float);
            Scm1ChargeAmountUltraDataColumn.DataType = typeof(float);
            Scm1IncludingTaxUltraDataColumn.DataType = typeof(float);
            Scm1InTimeOperationTimeUltraDataColumn.DataType = typeof(float);
            Scm1InTimeElectricEnergyUltraDataColumn.DataType = typeof(float);
            Scm1InTimeRatioUltraDataColumn.DataType = typeof(float);
            Scm1InTimeChargeAmountUltraDataColumn.DataType = typeof(float);
            Scm1InTimeIncludingTaxUltraDataColumn.DataType = typeof(float);
            Scm1OutTimeOperationTimeUltraDataColumn.DataType = typeof(float);
            Scm1OutTimeElectricEnergyUltraDataColumn.DataType = typeof(float);
            Scm1OutTimeRatioUltraDataColumn.DataType = typeof(float);
            Scm1OutTimeChargeAmountUltraDataColumn.DataType = typeof(float);
            Scm1OutTimeIncludingTaxUltraDataColumn.DataType = typeof(float);
            this.Summary1DataSource.Band.Columns.AddRange(new object[] {
            Scm1GroupKey1UltraDataColumn,
            Scm1GroupKey2UltraDataColumn,
            Scm1OperationTimeUltraDataColumn,
            Scm1ElectricEnergyUltraDataColumn,
            Scm1RatioUltraDataColumn,
            Scm1ChargeAmountUltraDataColumn,
            Scm1IncludingTaxUltraDataColumn,
            Scm1InTimeOperationTimeUltraDataColumn,
            Scm1InTimeElectricEnergyUltraDataColumn,
            Scm1InTimeRatioUltraDataColumn,
            Scm1InTimeChargeAmountUltraDataColumn,
            Scm1InTimeIncludingTaxUltraDataColumn,
            Scm1OutTimeOperationTimeUltraDataColumn,
            Scm1OutTimeElectricEnergyUltraDataColumn,
            Scm1OutTimeRatioUltraDataColumn,
            Scm1OutTimeChargeAmountUltraDataColumn,
            Scm1OutTimeIncludingTaxUltraDataColumn});
            this.Summary1DataSource.Band.Key = "バンド 0";
            // 
            // Summary1FootorSplitter
            // 
            this.Summary1FootorSplitter.BackColor = System.Drawing.Color.Transparent;
            this.Summary1FootorSplitter.ButtonExtent = 800;
            this.Summary1FootorSplitter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005SplitterButton;
            this.Summary1FootorSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Summary1FootorSplitter.Location = new System.Drawing.Point(3, 275);
            this.Summary1FootorSplitter.Name = "Summary1FootorSplitter";
            this.Summary1FootorSplitter.RestoreExtent = 33;
            this.Summary1FootorSplitter.Size = new System.Drawing.Size(716, 6);
            this.Summary1FootorSplitter.TabIndex = 5;
            // 
            // Summary1FootorPanel
            // 
            this.Summary1FootorPanel.Controls.Add(this.Summary1RateDescriptionLabel);
            this.Summary1FootorPanel.Controls.Add(this.Summary1TotalFlowLayoutPanel);
            this.Summary1FootorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Summary1FootorPanel.Location = new System.Drawing.Point(3, 281);
            this.Summary1FootorPanel.Name = "Summary1FootorPanel";
            this.Summary1FootorPanel.Size = new System.Drawing.Size(716, 56);
            this.Summary1FootorPanel.TabIndex = 4;
            // 
            // Summary1RateDescriptionLabel
            // 
            this.Summary1RateDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Summary1RateDescriptionLabel.Location = new System.Drawing.Point(0, 28);
            this.Summary1RateDescriptionLabel.Name = "Summary1RateDescriptionLabel";
            this.Summary1RateDescriptionLabel.Padding = new System.Windows.Forms.Padding(5);
            this.Summary1RateDescriptionLabel.Size = new System.Drawing.Size(716, 28);
            this.Summary1RateDescriptionLabel.TabIndex = 8;
            this.Summary1RateDescriptionLabel.Text = "比率[%]は、空調機系統ごとに、室内機の使用状況を百分率で計算した値です。";
            this.Summary1RateDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Summary1TotalFlowLayoutPanel
            // 
            this.Summary1TotalFlowLayoutPanel.Controls.Add(this.Summary1OutTimeUnitPriceLabel);
            this.Summary1TotalFlowLayoutPanel.Controls.Add(this.Summary1InTimeUnitPriceLabel);
            this.Summary1TotalFlowLayoutPanel.Controls.Add(this.Summary1UnitPriceLabel);
            this.Summary1TotalFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Summary1TotalFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Summary1TotalFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.Summary1TotalFlowLayoutPanel.Name = "Summary1TotalFlowLayoutPanel";
            this.Summary1TotalFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.Summary1TotalFlowLayoutPanel.Size = new System.Drawing.Size(716, 28);
            this.Summary1TotalFlowLayoutPanel.TabIndex = 9;
            // 
            // Summary1OutTimeUnitPriceLabel
            // 
            this.Summary1OutTimeUnitPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Summary1OutTimeUnitPriceLabel.AutoSize = true;
            this.Summary1OutTimeUnitPriceLabel.Location = new System.Drawing.Point(630, 8);
            this.Summary1OutTimeUnitPriceLabel.Name = "Summary1OutTimeUnitPriceLabel";
            this.Summary1OutTimeUnitPriceLabel.Size = new System.Drawing.Size(63, 12);
            this.Summary1OutTimeUnitPriceLabel.TabIndex = 1;
            this.Summary1OutTimeUnitPriceLabel.Text = "時間外 1円";
            // 
            // Summary1InTimeUnitPriceLabel
            // 
            this.Summary1InTimeUnitPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Summary1InTimeUnitPriceLabel.AutoSize = true;
            this.Summary1InTimeUnitPriceLabel.Location = new System.Drawing.Point(561, 8);
            this.Summary1InTimeUnitPriceLabel.Name = "Summary1InTimeUnitPriceLabel";
            this.Summary1InTimeUnitPriceLabel.Size = new System.Drawing.Size(63, 12);
            this.Summary1InTimeUnitPriceLabel.TabIndex = 2;
            this.Summary1InTimeUnitPriceLabel.Text = "時間内 1円";
            // 
            // Summary1UnitPriceLabel
            // 
            this.Summary1UnitPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Summary1UnitPriceLabel.AutoSize = true;
            this.Summary1UnitPriceLabel.Location = new System.Drawing.Point(444, 8);
            this.Summary1UnitPriceLabel.Name = "Summary1UnitPriceLabel";
            this.Summary1UnitPriceLabel.Size = new System.Drawing.Size(111, 12);
            this.Summary1UnitPriceLabel.TabIndex = 3;
            this.Summary1UnitPriceLabel.Text = "電気料金単価(1kwh)";
            // 
            // Summary1HeaderSplitter
            // 
            this.Summary1HeaderSplitter.BackColor = System.Drawing.Color.Transparent;
            this.Summary1HeaderSplitter.ButtonExtent = 800;
            this.Summary1HeaderSplitter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005SplitterButton;
            this.Summary1HeaderSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.Summary1HeaderSplitter.Location = new System.Drawing.Point(3, 118);
            this.Summary1HeaderSplitter.Name = "Summary1HeaderSplitter";
            this.Summary1HeaderSplitter.RestoreExtent = 115;
            this.Summary1HeaderSplitter.Size = new System.Drawing.Size(716, 6);
            this.Summary1HeaderSplitter.TabIndex = 3;
            // 
            // Summary1HeaderPanel
            // 
            this.Summary1HeaderPanel.Controls.Add(this.Summary1CreatedNameLabel);
            this.Summary1HeaderPanel.Controls.Add(this.Summary1EndNameLabel);
            this.Summary1HeaderPanel.Controls.Add(this.Summary1BeginNameLabel);
            this.Summary1HeaderPanel.Controls.Add(this.Summary1CreatedDateLabel);
            this.Summary1HeaderPanel.Controls.Add(this.Summary1EndDateLabel);
            this.Summary1HeaderPanel.Controls.Add(this.Summary1BeginDateLabel);
            this.Summary1HeaderPanel.Controls.Add(this.Summary1PeriodLabel);
            this.Summary1HeaderPanel.Controls.Add(this.Summary1EnergyReportTitleLabel);
            this.Summary1HeaderPanel.Controls.Add(this.Summary1BuildingNameLabel);
            this.Summary1HeaderPanel.Controls.Add(this.Summary1RateReportTitleLabel);
            this.Summary1HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Summary1HeaderPanel.Location = new System.Drawing.Point(3, 3);
            this.Summary1HeaderPanel.Name = "Summary1HeaderPanel";
            this.Summary1HeaderPanel.Size = new System.Drawing.Size(716, 115);
            this.Summary1HeaderPanel.TabIndex = 2;
            // 
            // Summary1CreatedNameLabel
            // 
            this.Summary1CreatedNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Summary1CreatedNameLabel.AutoSize = true;
            this.Summary1CreatedNameLabel.Location = new System.Drawing.Point(570, 89);
            this.Summary1CreatedNameLabel.Name = "Summary1CreatedNameLabel";
            this.Summary1CreatedNameLabel.Size = new System.Drawing.Size(41, 12);
            this.Summary1CreatedNameLabel.TabIndex = 11;
            this.Summary1CreatedNameLabel.Text = "作成日";
            // 
            // Summary1EndNameLabel
            // 
            this.Summary1EndNameLabel.AutoSize = true;
            this.Summary1EndNameLabel.Location = new System.Drawing.Point(124, 89);
            this.Summary1EndNameLabel.Name = "Summary1EndNameLabel";
            this.Summary1EndNameLabel.Size = new System.Drawing.Size(41, 12);
            this.Summary1EndNameLabel.TabIndex = 10;
            this.Summary1EndNameLabel.Text = "終了日";
            // 
            // Summary1BeginNameLabel
            // 
            this.Summary1BeginNameLabel.AutoSize = true;
            this.Summary1BeginNameLabel.Location = new System.Drawing.Point(124, 68);
            this.Summary1BeginNameLabel.Name = "Summary1BeginNameLabel";
            this.Summary1BeginNameLabel.Size = new System.Drawing.Size(41, 12);
            this.Summary1BeginNameLabel.TabIndex = 9;
            this.Summary1BeginNameLabel.Text = "開始日";
            // 
            // Summary1CreatedDateLabel
            // 
            this.Summary1CreatedDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Summary1CreatedDateLabel.AutoSize = true;
            this.Summary1CreatedDateLabel.Location = new System.Drawing.Point(614, 89);
            this.Summary1CreatedDateLabel.Name = "Summary1CreatedDateLabel";
            this.Summary1CreatedDateLabel.Size = new System.Drawing.Size(79, 12);
            this.Summary1CreatedDateLabel.TabIndex = 7;
            this.Summary1CreatedDateLabel.Text = "YYYY/MM/DD";
            // 
            // Summary1EndDateLabel
            // 
            this.Summary1EndDateLabel.AutoSize = true;
            this.Summary1EndDateLabel.Location = new System.Drawing.Point(168, 89);
            this.Summary1EndDateLabel.Name = "Summary1EndDateLabel";
            this.Summary1EndDateLabel.Size = new System.Drawing.Size(79, 12);
            this.Summary1EndDateLabel.TabIndex = 4;
            this.Summary1EndDateLabel.Text = "YYYY/MM/DD";
            // 
            // Summary1BeginDateLabel
            // 
            this.Summary1BeginDateLabel.AutoSize = true;
            this.Summary1BeginDateLabel.Location = new System.Drawing.Point(168, 68);
            this.Summary1BeginDateLabel.Name = "Summary1BeginDateLabel";
            this.Summary1BeginDateLabel.Size = new System.Drawing.Size(79, 12);
            this.Summary1BeginDateLabel.TabIndex = 3;
            this.Summary1BeginDateLabel.Text = "YYYY/MM/DD";
            // 
            // Summary1PeriodLabel
            // 
            this.Summary1PeriodLabel.AutoSize = true;
            this.Summary1PeriodLabel.Location = new System.Drawing.Point(57, 47);
            this.Summary1PeriodLabel.Name = "Summary1PeriodLabel";
            this.Summary1PeriodLabel.Size = new System.Drawing.Size(53, 12);
            this.Summary1PeriodLabel.TabIndex = 2;
            this.Summary1PeriodLabel.Text = "検針期間";
            // 
            // Summary1EnergyReportTitleLabel
            // 
            this.Summary1EnergyReportTitleLabel.AutoSize = true;
            this.Summary1EnergyReportTitleLabel.Location = new System.Drawing.Point(144, 24);
            this.Summary1EnergyReportTitleLabel.Name = "Summary1EnergyReportTitleLabel";
            this.Summary1EnergyReportTitleLabel.Size = new System.Drawing.Size(258, 12);
            this.Summary1EnergyReportTitleLabel.TabIndex = 1;
            this.Summary1EnergyReportTitleLabel.Text = "空調機器　電力按分結果　<レポート名称>　一覧表";
            // 
            // Summary1BuildingNameLabel
            // 
            this.Summary1BuildingNameLabel.AutoSize = true;
            this.Summary1BuildingNameLabel.Location = new System.Drawing.Point(6, 6);
            this.Summary1BuildingNameLabel.Name = "Summary1BuildingNameLabel";
            this.Summary1BuildingNameLabel.Size = new System.Drawing.Size(47, 12);
            this.Summary1BuildingNameLabel.TabIndex = 0;
            this.Summary1BuildingNameLabel.Text = "ビル名称";
            // 
            // Summary1RateReportTitleLabel
            // 
            this.Summary1RateReportTitleLabel.AutoSize = true;
            this.Summary1RateReportTitleLabel.Location = new System.Drawing.Point(144, 24);
            this.Summary1RateReportTitleLabel.Name = "Summary1RateReportTitleLabel";
            this.Summary1RateReportTitleLabel.Size = new System.Drawing.Size(258, 12);
            this.Summary1RateReportTitleLabel.TabIndex = 8;
            this.Summary1RateReportTitleLabel.Text = "空調機器　比率按分結果　<レポート名称>　一覧表";
            // 
            // Summary2TabPage
            // 
            this.Summary2TabPage.Controls.Add(this.Summary2Grid);
            this.Summary2TabPage.Controls.Add(this.Summary2FootorSplitter);
            this.Summary2TabPage.Controls.Add(this.Summary2FootorPanel);
            this.Summary2TabPage.Controls.Add(this.Summary2HeaderSplitter);
            this.Summary2TabPage.Controls.Add(this.Summary2HeaderPanel);
            this.Summary2TabPage.Location = new System.Drawing.Point(4, 22);
            this.Summary2TabPage.Name = "Summary2TabPage";
            this.Summary2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Summary2TabPage.Size = new System.Drawing.Size(722, 340);
            this.Summary2TabPage.TabIndex = 2;
            this.Summary2TabPage.Text = "集計表2";
            this.Summary2TabPage.UseVisualStyleBackColor = true;
            // 
            // Summary2Grid
            // 
            this.Summary2Grid.DataSource = this.Summary2DataSource;
            appearance152.BackColor = System.Drawing.SystemColors.Window;
            appearance152.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.Summary2Grid.DisplayLayout.Appearance = appearance152;
            Scm2GroupKey1UltraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance153.TextVAlignAsString = "Middle";
            Scm2GroupKey1UltraGridColumn.CellAppearance = appearance153;
            Scm2GroupKey1UltraGridColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Scm2GroupKey1UltraGridColumn.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Text;
            Scm2GroupKey1UltraGridColumn.Header.Caption = "項目1";
            Scm2GroupKey1UltraGridColumn.Header.VisiblePosition = 0;
            Scm2GroupKey2UltraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance154.TextVAlignAsString = "Middle";
            Scm2GroupKey2UltraGridColumn.CellAppearance = appearance154;
            Scm2GroupKey2UltraGridColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Scm2GroupKey2UltraGridColumn.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Text;
            Scm2GroupKey2UltraGridColumn.Header.Caption = "項目2";
            Scm2GroupKey2UltraGridColumn.Header.VisiblePosition = 1;
            Scm2OperationTimeUltraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance155.TextHAlignAsString = "Right";
            appearance155.TextVAlignAsString = "Middle";
            Scm2OperationTimeUltraGridColumn.CellAppearance = appearance155;
            Scm2OperationTimeUltraGridColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Scm2OperationTimeUltraGridColumn.Format = "#,##0.00";
            Scm2OperationTimeUltraGridColumn.Header.Caption = "運転時間[h]";
            Scm2OperationTimeUltraGridColumn.Header.VisiblePosition = 2;
            Scm2OperationTimeUltraGridColumn.MaskInput = "{double:9.1}";
            Scm2OperationTimeUltraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            Scm2ElectricEnergyUltraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance156.TextHAlignAsString = "Right";
            appearance156.TextVAlignAsString = "Middle";
            Scm2ElectricEnergyUltraGridColumn.CellAppearance = appearance156;
            Scm2ElectricEnergyUltraGridColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Scm2ElectricEnergyUltraGridColumn.Format = "#,##0.00";
            Scm2ElectricEnergyUltraGridColumn.Header.Caption = "電力量[kWh]";
            Scm2ElectricEnergyUltraGridColumn.Header.VisiblePosition = 3;
            Scm2ElectricEnergyUltraGridColumn.MaskInput = "{double:9.2}";
            Scm2ElectricEnergyUltraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            Scm2RatioUltraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance157.TextHAlignAsString = "Right";
            appearance157.TextVAlignAsString = "Middle";
            Scm2RatioUltraGridColumn.CellAppearance = appearance157;
            Scm2RatioUltraGridColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Scm2RatioUltraGridColumn.Format = "#,##0.00";
            Scm2RatioUltraGridColumn.Header.Caption = "系統内比率合計[%]";
            Scm2RatioUltraGridColumn.Header.VisiblePosition = 4;
            Scm2RatioUltraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            Scm2ChargeAmountUltraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance158.TextHAlignAsString = "Right";
            appearance158.TextVAlignAsString = "Middle";
            Scm2ChargeAmountUltraGridColumn.CellAppearance = appearance158;
            Scm2ChargeAmountUltraGridColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Scm2ChargeAmountUltraGridColumn.Format = "#,##0";
            Scm2ChargeAmountUltraGridColumn.Header.Caption = "課金金額[円]";
            Scm2ChargeAmountUltraGridColumn.Header.VisiblePosition = 5;
            Scm2ChargeAmountUltraGridColumn.MaskInput = "{double:9.0}";
            Scm2ChargeAmountUltraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            Scm2IncludingTaxUltraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance159.TextHAlignAsString = "Right";
            appearance159.TextVAlignAsString = "Middle";
            Scm2IncludingTaxUltraGridColumn.CellAppearance = appearance159;
            Scm2IncludingTaxUltraGridColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Scm2IncludingTaxUltraGridColumn.Format = "#,##0";
            Scm2IncludingTaxUltraGridColumn.Header.Caption = "税込金額[円]";
            Scm2IncludingTaxUltraGridColumn.Header.VisiblePosition = 6;
            Scm2IncludingTaxUltraGridColumn.MaskInput = "{double:9.0}";
            Scm2IncludingTaxUltraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance160.TextHAlignAsString = "Right";
            appearance160.TextVAlignAsString = "Middle";
            ultraGridColumn38.CellAppearance = appearance160;
            ultraGridColumn38.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn38.Format = "#,##0.00";
            ultraGridColumn38.Header.Caption = "時間内運転時間[h]";
            ultraGridColumn38.Header.VisiblePosition = 7;
            ultraGridColumn38.MaskInput = "{double:9.1}";
            ultraGridColumn39.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance161.TextHAlignAsString = "Right";
            appearance161.TextVAlignAsString = "Middle";
            ultraGridColumn39.CellAppearance = appearance161;
            ultraGridColumn39.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn39.Format = "#,##0.00";
            ultraGridColumn39.Header.Caption = "時間内電力量[kWh]";
            ultraGridColumn39.Header.VisiblePosition = 8;
            ultraGridColumn39.MaskInput = "{double:9.2}";
            ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance162.TextHAlignAsString = "Right";
            appearance162.TextVAlignAsString = "Middle";
            ultraGridColumn40.CellAppearance = appearance162;
            ultraGridColumn40.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn40.Format = "#,##0.00";
            ultraGridColumn40.Header.Caption = "時間内系統内比率合計[%]";
            ultraGridColumn40.Header.VisiblePosition = 9;
            ultraGridColumn40.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn41.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance163.TextHAlignAsString = "Right";
            appearance163.TextVAlignAsString = "Middle";
            ultraGridColumn41.CellAppearance = appearance163;
            ultraGridColumn41.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn41.Format = "#,##0";
            ultraGridColumn41.Header.Caption = "時間内課金金額[円]";
            ultraGridColumn41.Header.VisiblePosition = 10;
            ultraGridColumn41.MaskInput = "{double:9.0}";
            ultraGridColumn42.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance164.TextHAlignAsString = "Right";
            appearance164.TextVAlignAsString = "Middle";
            ultraGridColumn42.CellAppearance = appearance164;
            ultraGridColumn42.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn42.Format = "#,##0";
            ultraGridColumn42.Header.Caption = "時間内税込金額[円]";
            ultraGridColumn42.Header.VisiblePosition = 11;
            ultraGridColumn42.MaskInput = "{double:9.0}";
            ultraGridColumn43.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance165.TextHAlignAsString = "Right";
            appearance165.TextVAlignAsString = "Middle";
            ultraGridColumn43.CellAppearance = appearance165;
            ultraGridColumn43.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn43.Format = "#,##0.00";
            ultraGridColumn43.Header.Caption = "時間外運転時間[h]";
            ultraGridColumn43.Header.VisiblePosition = 12;
            ultraGridColumn43.MaskInput = "{double:9.1}";
            ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance166.TextHAlignAsString = "Right";
            appearance166.TextVAlignAsString = "Middle";
            ultraGridColumn44.CellAppearance = appearance166;
            ultraGridColumn44.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn44.Format = "#,##0.00";
            ultraGridColumn44.Header.Caption = "時間外電力量[kWh]";
            ultraGridColumn44.Header.VisiblePosition = 13;
            ultraGridColumn44.MaskInput = "{double:9.2}";
            ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance167.TextHAlignAsString = "Right";
            appearance167.TextVAlignAsString = "Middle";
            ultraGridColumn45.CellAppearance = appearance167;
            ultraGridColumn45.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn45.Format = "#,##0.00";
            ultraGridColumn45.Header.Caption = "時間外系統内比率合計[%]";
            ultraGridColumn45.Header.VisiblePosition = 14;
            ultraGridColumn45.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance168.TextHAlignAsString = "Right";
            appearance168.TextVAlignAsString = "Middle";
            ultraGridColumn46.CellAppearance = appearance168;
            ultraGridColumn46.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn46.Format = "#,##0";
            ultraGridColumn46.Header.Caption = "時間外課金金額[円]";
            ultraGridColumn46.Header.VisiblePosition = 15;
            ultraGridColumn46.MaskInput = "{double:9.0}";
            ultraGridColumn47.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance169.TextHAlignAsString = "Right";
            appearance169.TextVAlignAsString = "Middle";
            ultraGridColumn47.CellAppearance = appearance169;
            ultraGridColumn47.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn47.Format = "#,##0";
            ultraGridColumn47.Header.Caption = "時間外税込金額[円]";
            ultraGridColumn47.Header.VisiblePosition = 16;
            ultraGridColumn47.MaskInput = "{double:9.0}";
            Scm2UltraGridBand.Columns.AddRange(new object[] {
            Scm2GroupKey1UltraGridColumn,
            Scm2GroupKey2UltraGridColumn,
            Scm2OperationTimeUltraGridColumn,
            Scm2ElectricEnergyUltraGridColumn,
            Scm2RatioUltraGridColumn,
            Scm2ChargeAmountUltraGridColumn,
            Scm2IncludingTaxUltraGridColumn,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47});
            summarySettings36.DisplayFormat = "{0}";
            summarySettings36.GroupBySummaryValueAppearance = appearance170;
            appearance171.TextHAlignAsString = "Right";
            appearance171.TextVAlignAsString = "Middle";
            summarySettings37.Appearance = appearance171;
            summarySettings37.DisplayFormat = "{0:n2}";
            summarySettings37.GroupBySummaryValueAppearance = appearance172;
            appearance173.TextHAlignAsString = "Right";
            appearance173.TextVAlignAsString = "Middle";
            summarySettings38.Appearance = appearance173;
            summarySettings38.DisplayFormat = "{0:n2}";
            summarySettings38.GroupBySummaryValueAppearance = appearance174;
            appearance175.TextHAlignAsString = "Right";
            appearance175.TextVAlignAsString = "Middle";
            summarySettings39.Appearance = appearance175;
            summarySettings39.DisplayFormat = "{0:n2}";
            summarySettings39.GroupBySummaryValueAppearance = appearance176;
            appearance177.TextHAlignAsString = "Right";
            appearance177.TextVAlignAsString = "Middle";
            summarySettings40.Appearance = appearance177;
            summarySettings40.DisplayFormat = "{0}";
            summarySettings40.GroupBySummaryValueAppearance = appearance178;
            appearance179.TextHAlignAsString = "Right";
            appearance179.TextVAlignAsString = "Middle";
            summarySettings41.Appearance = appearance179;
            summarySettings41.DisplayFormat = "{0}";
            summarySettings41.GroupBySummaryValueAppearance = appearance180;
            appearance181.TextHAlignAsString = "Right";
            appearance181.TextVAlignAsString = "Middle";
            summarySettings42.Appearance = appearance181;
            summarySettings42.DisplayFormat = "{0:n2}";
            summarySettings42.GroupBySummaryValueAppearance = appearance182;
            appearance183.TextHAlignAsString = "Right";
            appearance183.TextVAlignAsString = "Middle";
            summarySettings43.Appearance = appearance183;
            summarySettings43.DisplayFormat = "{0:n2}";
            summarySettings43.GroupBySummaryValueAppearance = appearance184;
            appearance185.TextHAlignAsString = "Right";
            appearance185.TextVAlignAsString = "Middle";
            summarySettings44.Appearance = appearance185;
            summarySettings44.DisplayFormat = "{0:n2}";
            summarySettings44.GroupBySummaryValueAppearance = appearance186;
            appearance187.TextHAlignAsString = "Right";
            appearance187.TextVAlignAsString = "Middle";
            summarySettings45.Appearance = appearance187;
            summarySettings45.DisplayFormat = "{0}";
            summarySettings45.GroupBySummaryValueAppearance = appearance188;
            appearance189.TextHAlignAsString = "Right";
            appearance189.TextVAlignAsString = "Middle";
            summarySettings46.Appearance = appearance189;
            summarySettings46.DisplayFormat = "{0}";
            summarySettings46.GroupBySummaryValueAppearance = appearance190;
            appearance191.TextHAlignAsString = "Right";
            appearance191.TextVAlignAsString = "Middle";
            summarySettings47.Appearance = appearance191;
            summarySettings47.DisplayFormat = "{0:n2}";
            summarySettings47.GroupBySummaryValueAppearance = appearance192;
            appearance193.TextHAlignAsString = "Right";
            appearance193.TextVAlignAsString = "Middle";
            summarySettings48.Appearance = appearance193;
            summarySettings48.DisplayFormat = "{0:n2}";
            summarySettings48.GroupBySummaryValueAppearance = appearance194;
            appearance195.TextHAlignAsString = "Right";
            appearance195.TextVAlignAsString = "Middle";
            summarySettings49.Appearance = appearance195;
            summarySettings49.DisplayFormat = "{0:n2}";
            summarySettings49.GroupBySummaryValueAppearance = appearance196;
            appearance197.TextHAlignAsString = "Right";
            appearance197.TextVAlignAsString = "Middle";
            summarySettings50.Appearance = appearance197;
            summarySettings50.DisplayFormat = "{0}";
            summarySettings50.GroupBySummaryValueAppearance = appearance198;
            appearance199.TextHAlignAsString = "Right";
            appearance199.TextVAlignAsString = "Middle";
            summarySettings51.Appearance = appearance199;
            summarySettings51.DisplayFormat = "{0}";
            summarySettings51.GroupBySummaryValueAppearance = appearance200;
            Scm2UltraGridBand.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings36,
            summarySettings37,
            summarySettings38,
            summarySettings39,
            summarySettings40,
            summarySettings41,
            summarySettings42,
            summarySettings43,
            summarySettings44,
            summarySettings45,
            summarySettings46,
            summarySettings47,
            summarySettings48,
            summarySettings49,
            summarySettings50,
            summarySettings51});
            Scm2UltraGridBand.SummaryFooterCaption = "";
            this.Summary2Grid.DisplayLayout.BandsSerializer.Add(Scm2UltraGridBand);
            this.Summary2Grid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Summary2Grid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance201.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance201.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance201.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance201.BorderColor = System.Drawing.SystemColors.Window;
            this.Summary2Grid.DisplayLayout.GroupByBox.Appearance = appearance201;
            appearance202.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Summary2Grid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance202;
            this.Summary2Grid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Summary2Grid.DisplayLayout.GroupByBox.Hidden = true;
            appearance203.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance203.BackColor2 = System.Drawing.SystemColors.Control;
            appearance203.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance203.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Summary2Grid.DisplayLayout.GroupByBox.PromptAppearance = appearance203;
            this.Summary2Grid.DisplayLayout.MaxColScrollRegions = 1;
            this.Summary2Grid.DisplayLayout.MaxRowScrollRegions = 1;
            this.Summary2Grid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance204.BackColor = System.Drawing.SystemColors.Window;
            appearance204.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Summary2Grid.DisplayLayout.Override.ActiveCellAppearance = appearance204;
            appearance205.BackColor = System.Drawing.SystemColors.Highlight;
            appearance205.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Summary2Grid.DisplayLayout.Override.ActiveRowAppearance = appearance205;
            this.Summary2Grid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.Summary2Grid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Summary2Grid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance206.BackColor = System.Drawing.SystemColors.Window;
            this.Summary2Grid.DisplayLayout.Override.CardAreaAppearance = appearance206;
            appearance207.BorderColor = System.Drawing.Color.Silver;
            appearance207.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.Summary2Grid.DisplayLayout.Override.CellAppearance = appearance207;
            this.Summary2Grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Summary2Grid.DisplayLayout.Override.CellPadding = 0;
            this.Summary2Grid.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
            appearance208.TextHAlignAsString = "Left";
            this.Summary2Grid.DisplayLayout.Override.HeaderAppearance = appearance208;
            this.Summary2Grid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Summary2Grid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance209.BackColor = System.Drawing.SystemColors.Window;
            appearance209.BorderColor = System.Drawing.Color.Silver;
            this.Summary2Grid.DisplayLayout.Override.RowAppearance = appearance209;
            this.Summary2Grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.Summary2Grid.DisplayLayout.Override.SummaryDisplayArea = ((Infragistics.Win.UltraWinGrid.SummaryDisplayAreas)((Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed | Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.RootRowsFootersOnly)));
            this.Summary2Grid.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.Summary2Grid.DisplayLayout.Override.SummaryFooterSpacingBefore = 0;
            appearance210.BackColor = System.Drawing.SystemColors.Window;
            appearance210.TextHAlignAsString = "Right";
            this.Summary2Grid.DisplayLayout.Override.SummaryValueAppearance = appearance210;
            appearance211.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Summary2Grid.DisplayLayout.Override.TemplateAddRowAppearance = appearance211;
            this.Summary2Grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Summary2Grid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Summary2Grid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Summary2Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Summary2Grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Summary2Grid.Location = new System.Drawing.Point(3, 124);
            this.Summary2Grid.Name = "Summary2Grid";
            this.Summary2Grid.Size = new System.Drawing.Size(716, 151);
            this.Summary2Grid.TabIndex = 7;
            this.Summary2Grid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.Summary2Grid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.Summary2Grid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Summary2Grid_InitializeLayout);
            this.Summary2Grid.ExternalSummaryValueRequested += new Infragistics.Win.UltraWinGrid.ExternalSummaryValueRequestedEventHandler(this.SummaryGrid_ExternalSummaryValueRequested);
            // 
            // Summary2DataSource
            // 
            Scm2OperationTimeUltraDataColumn.DataType = typeof(float);
            Scm2ElectricEnergyUltraDataColumn.DataType = typeof(float);
            Scm2RatioUltraDataColumn.DataType = typeof(float);
            Scm2ChargeAmountUltraDataColumn.DataType = typeof(float);
            Scm2IncludingTaxUltraDataColumn.DataType = typeof(float);
            Scm2InTimeOperationTimeUltraDataColumn.DataType = typeof(float);
            Scm2InTimeElectricEnergyUltraDataColumn.DataType = typeof(float);
            Scm2InTimeRatioUltraDataColumn.DataType = typeof(float);
            Scm2InTimeChargeAmountUltraDataColumn.DataType = typeof(float);
            Scm2InTimeIncludingTaxUltraDataColumn.DataType = typeof(float);
            Scm2OutTimeOperationTimeUltraDataColumn.DataType = typeof(float);
            Scm2OutTimeElectricEnergyUltraDataColumn.DataType = typeof(float);
            Scm2OutTimeRatioUltraDataColumn.DataType = typeof(float);
            Scm2OutTimeChargeAmountUltraDataColumn.DataType = typeof(float);
            Scm2OutTimeIncludingTaxUltraDataColumn.DataType = typeof(float);
            this.Summary2DataSource.Band.Columns.AddRange(new object[] {
            Scm2GroupKey1UltraDataColumn,
            Scm2GroupKey2UltraDataColumn,
            Scm2OperationTimeUltraDataColumn,
            Scm2ElectricEnergyUltraDataColumn,
            Scm2RatioUltraDataColumn,
            Scm2ChargeAmountUltraDataColumn,
            Scm2IncludingTaxUltraDataColumn,
            Scm2InTimeOperationTimeUltraDataColumn,
            Scm2InTimeElectricEnergyUltraDataColumn,
            Scm2InTimeRatioUltraDataColumn,
            Scm2InTimeChargeAmountUltraDataColumn,
            Scm2InTimeIncludingTaxUltraDataColumn,
            Scm2OutTimeOperationTimeUltraDataColumn,
            Scm2OutTimeElectricEnergyUltraDataColumn,
            Scm2OutTimeRatioUltraDataColumn,
            Scm2OutTimeChargeAmountUltraDataColumn,
            Scm2OutTimeIncludingTaxUltraDataColumn});
            this.Summary2DataSource.Band.Key = "バンド 0";
            // 
            // Summary2FootorSplitter
            // 
            this.Summary2FootorSplitter.BackColor = System.Drawing.Color.Transparent;
            this.Summary2FootorSplitter.ButtonExtent = 800;
            this.Summary2FootorSplitter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005SplitterButton;
            this.Summary2FootorSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Summary2FootorSplitter.Location = new System.Drawing.Point(3, 275);
            this.Summary2FootorSplitter.Name = "Summary2FootorSplitter";
            this.Summary2FootorSplitter.RestoreExtent = 33;
            this.Summary2FootorSplitter.Size = new System.Drawing.Size(716, 6);
            this.Summary2FootorSplitter.TabIndex = 6;
            // 
            // Summary2FootorPanel
            // 
            this.Summary2FootorPanel.Controls.Add(this.Summary2RateDescriptionLabel);
            this.Summary2FootorPanel.Controls.Add(this.Summary2TotalFlowLayoutPanel);
            this.Summary2FootorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Summary2FootorPanel.Location = new System.Drawing.Point(3, 281);
            this.Summary2FootorPanel.Name = "Summary2FootorPanel";
            this.Summary2FootorPanel.Size = new System.Drawing.Size(716, 56);
            this.Summary2FootorPanel.TabIndex = 5;
            // 
            // Summary2RateDescriptionLabel
            // 
            this.Summary2RateDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Summary2RateDescriptionLabel.Location = new System.Drawing.Point(0, 28);
            this.Summary2RateDescriptionLabel.Name = "Summary2RateDescriptionLabel";
            this.Summary2RateDescriptionLabel.Padding = new System.Windows.Forms.Padding(5);
            this.Summary2RateDescriptionLabel.Size = new System.Drawing.Size(716, 28);
            this.Summary2RateDescriptionLabel.TabIndex = 9;
            this.Summary2RateDescriptionLabel.Text = "比率[%]は、空調機系統ごとに、室内機の使用状況を百分率で計算した値です。";
            this.Summary2RateDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Summary2TotalFlowLayoutPanel
            // 
            this.Summary2TotalFlowLayoutPanel.Controls.Add(this.Summary2OutTimeUnitPriceLabel);
            this.Summary2TotalFlowLayoutPanel.Controls.Add(this.Summary2InTimeUnitPriceLabel);
            this.Summary2TotalFlowLayoutPanel.Controls.Add(this.Summary2UnitPriceLabel);
            this.Summary2TotalFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Summary2TotalFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Summary2TotalFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.Summary2TotalFlowLayoutPanel.Name = "Summary2TotalFlowLayoutPanel";
            this.Summary2TotalFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.Summary2TotalFlowLayoutPanel.Size = new System.Drawing.Size(716, 28);
            this.Summary2TotalFlowLayoutPanel.TabIndex = 10;
            // 
            // Summary2OutTimeUnitPriceLabel
            // 
            this.Summary2OutTimeUnitPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Summary2OutTimeUnitPriceLabel.AutoSize = true;
            this.Summary2OutTimeUnitPriceLabel.Location = new System.Drawing.Point(630, 8);
            this.Summary2OutTimeUnitPriceLabel.Name = "Summary2OutTimeUnitPriceLabel";
            this.Summary2OutTimeUnitPriceLabel.Size = new System.Drawing.Size(63, 12);
            this.Summary2OutTimeUnitPriceLabel.TabIndex = 4;
            this.Summary2OutTimeUnitPriceLabel.Text = "時間外 1円";
            // 
            // Summary2InTimeUnitPriceLabel
            // 
            this.Summary2InTimeUnitPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Summary2InTimeUnitPriceLabel.AutoSize = true;
            this.Summary2InTimeUnitPriceLabel.Location = new System.Drawing.Point(561, 8);
            this.Summary2InTimeUnitPriceLabel.Name = "Summary2InTimeUnitPriceLabel";
            this.Summary2InTimeUnitPriceLabel.Size = new System.Drawing.Size(63, 12);
            this.Summary2InTimeUnitPriceLabel.TabIndex = 5;
            this.Summary2InTimeUnitPriceLabel.Text = "時間内 1円";
            // 
            // Summary2UnitPriceLabel
            // 
            this.Summary2UnitPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Summary2UnitPriceLabel.AutoSize = true;
            this.Summary2UnitPriceLabel.Location = new System.Drawing.Point(444, 8);
            this.Summary2UnitPriceLabel.Name = "Summary2UnitPriceLabel";
            this.Summary2UnitPriceLabel.Size = new System.Drawing.Size(111, 12);
            this.Summary2UnitPriceLabel.TabIndex = 6;
            this.Summary2UnitPriceLabel.Text = "電気料金単価(1kwh)";
            // 
            // Summary2HeaderSplitter
            // 
            this.Summary2HeaderSplitter.BackColor = System.Drawing.Color.Transparent;
            this.Summary2HeaderSplitter.ButtonExtent = 800;
            this.Summary2HeaderSplitter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005SplitterButton;
            this.Summary2HeaderSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.Summary2HeaderSplitter.Location = new System.Drawing.Point(3, 118);
            this.Summary2HeaderSplitter.Name = "Summary2HeaderSplitter";
            this.Summary2HeaderSplitter.RestoreExtent = 115;
            this.Summary2HeaderSplitter.Size = new System.Drawing.Size(716, 6);
            this.Summary2HeaderSplitter.TabIndex = 4;
            // 
            // Summary2HeaderPanel
            // 
            this.Summary2HeaderPanel.Controls.Add(this.Summary2CreatedNameLabel);
            this.Summary2HeaderPanel.Controls.Add(this.Summary2EndNameLabel);
            this.Summary2HeaderPanel.Controls.Add(this.Summary2BeginNameLabel);
            this.Summary2HeaderPanel.Controls.Add(this.Summary2CreatedDateLabel);
            this.Summary2HeaderPanel.Controls.Add(this.Summary2EndDateLabel);
            this.Summary2HeaderPanel.Controls.Add(this.Summary2BeginDateLabel);
            this.Summary2HeaderPanel.Controls.Add(this.Summary2PeriodLabel);
            this.Summary2HeaderPanel.Controls.Add(this.Summary2EnergyReportTitleLabel);
            this.Summary2HeaderPanel.Controls.Add(this.Summary2BuildingNameLabel);
            this.Summary2HeaderPanel.Controls.Add(this.Summary2RateReportTitleLabel);
            this.Summary2HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Summary2HeaderPanel.Location = new System.Drawing.Point(3, 3);
            this.Summary2HeaderPanel.Name = "Summary2HeaderPanel";
            this.Summary2HeaderPanel.Size = new System.Drawing.Size(716, 115);
            this.Summary2HeaderPanel.TabIndex = 3;
            // 
            // Summary2CreatedNameLabel
            // 
            this.Summary2CreatedNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Summary2CreatedNameLabel.AutoSize = true;
            this.Summary2CreatedNameLabel.Location = new System.Drawing.Point(570, 89);
            this.Summary2CreatedNameLabel.Name = "Summary2CreatedNameLabel";
            this.Summary2CreatedNameLabel.Size = new System.Drawing.Size(41, 12);
            this.Summary2CreatedNameLabel.TabIndex = 12;
            this.Summary2CreatedNameLabel.Text = "作成日";
            // 
            // Summary2EndNameLabel
            // 
            this.Summary2EndNameLabel.AutoSize = true;
            this.Summary2EndNameLabel.Location = new System.Drawing.Point(124, 89);
            this.Summary2EndNameLabel.Name = "Summary2EndNameLabel";
            this.Summary2EndNameLabel.Size = new System.Drawing.Size(41, 12);
            this.Summary2EndNameLabel.TabIndex = 11;
            this.Summary2EndNameLabel.Text = "終了日";
            // 
            // Summary2BeginNameLabel
            // 
            this.Summary2BeginNameLabel.AutoSize = true;
            this.Summary2BeginNameLabel.Location = new System.Drawing.Point(124, 68);
            this.Summary2BeginNameLabel.Name = "Summary2BeginNameLabel";
            this.Summary2BeginNameLabel.Size = new System.Drawing.Size(41, 12);
            this.Summary2BeginNameLabel.TabIndex = 10;
            this.Summary2BeginNameLabel.Text = "開始日";
            // 
            // Summary2CreatedDateLabel
            // 
            this.Summary2CreatedDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Summary2CreatedDateLabel.AutoSize = true;
            this.Summary2CreatedDateLabel.Location = new System.Drawing.Point(614, 89);
            this.Summary2CreatedDateLabel.Name = "Summary2CreatedDateLabel";
            this.Summary2CreatedDateLabel.Size = new System.Drawing.Size(79, 12);
            this.Summary2CreatedDateLabel.TabIndex = 7;
            this.Summary2CreatedDateLabel.Text = "YYYY/MM/DD";
            // 
            // Summary2EndDateLabel
            // 
            this.Summary2EndDateLabel.AutoSize = true;
            this.Summary2EndDateLabel.Location = new System.Drawing.Point(168, 89);
            this.Summary2EndDateLabel.Name = "Summary2EndDateLabel";
            this.Summary2EndDateLabel.Size = new System.Drawing.Size(79, 12);
            this.Summary2EndDateLabel.TabIndex = 4;
            this.Summary2EndDateLabel.Text = "YYYY/MM/DD";
            // 
            // Summary2BeginDateLabel
            // 
            this.Summary2BeginDateLabel.AutoSize = true;
            this.Summary2BeginDateLabel.Location = new System.Drawing.Point(168, 68);
            this.Summary2BeginDateLabel.Name = "Summary2BeginDateLabel";
            this.Summary2BeginDateLabel.Size = new System.Drawing.Size(79, 12);
            this.Summary2BeginDateLabel.TabIndex = 3;
            this.Summary2BeginDateLabel.Text = "YYYY/MM/DD";
            // 
            // Summary2PeriodLabel
            // 
            this.Summary2PeriodLabel.AutoSize = true;
            this.Summary2PeriodLabel.Location = new System.Drawing.Point(57, 47);
            this.Summary2PeriodLabel.Name = "Summary2PeriodLabel";
            this.Summary2PeriodLabel.Size = new System.Drawing.Size(53, 12);
            this.Summary2PeriodLabel.TabIndex = 2;
            this.Summary2PeriodLabel.Text = "検針期間";
            // 
            // Summary2EnergyReportTitleLabel
            // 
            this.Summary2EnergyReportTitleLabel.AutoSize = true;
            this.Summary2EnergyReportTitleLabel.Location = new System.Drawing.Point(144, 24);
            this.Summary2EnergyReportTitleLabel.Name = "Summary2EnergyReportTitleLabel";
            this.Summary2EnergyReportTitleLabel.Size = new System.Drawing.Size(258, 12);
            this.Summary2EnergyReportTitleLabel.TabIndex = 1;
            this.Summary2EnergyReportTitleLabel.Text = "空調機器　電力按分結果　<レポート名称>　一覧表";
            // 
            // Summary2BuildingNameLabel
            // 
            this.Summary2BuildingNameLabel.AutoSize = true;
            this.Summary2BuildingNameLabel.Location = new System.Drawing.Point(6, 6);
            this.Summary2BuildingNameLabel.Name = "Summary2BuildingNameLabel";
            this.Summary2BuildingNameLabel.Size = new System.Drawing.Size(47, 12);
            this.Summary2BuildingNameLabel.TabIndex = 0;
            this.Summary2BuildingNameLabel.Text = "ビル名称";
            // 
            // Summary2RateReportTitleLabel
            // 
            this.Summary2RateReportTitleLabel.AutoSize = true;
            this.Summary2RateReportTitleLabel.Location = new System.Drawing.Point(144, 24);
            this.Summary2RateReportTitleLabel.Name = "Summary2RateReportTitleLabel";
            this.Summary2RateReportTitleLabel.Size = new System.Drawing.Size(258, 12);
            this.Summary2RateReportTitleLabel.TabIndex = 8;
            this.Summary2RateReportTitleLabel.Text = "空調機器　比率按分結果　<レポート名称>　一覧表";
            // 
            // MasterToolStripContainer
            // 
            this.MasterToolStripContainer.BottomToolStripPanel.Controls.Add(this.MasterStatusStrip);
            // 
            // MasterToolStripContainer.ContentPanel
            // 
            this.MasterToolStripContainer.ContentPanel.Controls.Add(this.ReportTabControl);
            this.MasterToolStripContainer.ContentPanel.Size = new System.Drawing.Size(730, 366);
            this.MasterToolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MasterToolStripContainer.LeftToolStripPanelVisible = false;
            this.MasterToolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.MasterToolStripContainer.Name = "MasterToolStripContainer";
            this.MasterToolStripContainer.RightToolStripPanelVisible = false;
            this.MasterToolStripContainer.Size = new System.Drawing.Size(730, 439);
            this.MasterToolStripContainer.TabIndex = 1;
            this.MasterToolStripContainer.TopToolStripPanel.Controls.Add(this.MasterMenuStrip);
            this.MasterToolStripContainer.TopToolStripPanel.Controls.Add(this.MasterToolStrip);
            // 
            // MasterToolStrip
            // 
            this.MasterToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MasterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrintToolStripButton,
            this.PrintPreviewToolStripButton});
            this.MasterToolStrip.Location = new System.Drawing.Point(0, 26);
            this.MasterToolStrip.Name = "MasterToolStrip";
            this.MasterToolStrip.Padding = new System.Windows.Forms.Padding(12, 0, 1, 0);
            this.MasterToolStrip.Size = new System.Drawing.Size(730, 25);
            this.MasterToolStrip.Stretch = true;
            this.MasterToolStrip.TabIndex = 1;
            // 
            // PrintToolStripButton
            // 
            this.PrintToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PrintToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Printer16;
            this.PrintToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.PrintToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.PrintToolStripButton.MergeIndex = 0;
            this.PrintToolStripButton.Name = "PrintToolStripButton";
            this.PrintToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PrintToolStripButton.Text = "印刷";
            this.PrintToolStripButton.Click += new System.EventHandler(this.PrintToolStripButton_Click);
            // 
            // PrintPreviewToolStripButton
            // 
            this.PrintPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PrintPreviewToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Print_Preview16;
            this.PrintPreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.PrintPreviewToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.PrintPreviewToolStripButton.MergeIndex = 1;
            this.PrintPreviewToolStripButton.Name = "PrintPreviewToolStripButton";
            this.PrintPreviewToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PrintPreviewToolStripButton.Text = "印刷プレビュー";
            this.PrintPreviewToolStripButton.Click += new System.EventHandler(this.PrintPreviewToolStripButton_Click);
            // 
            // MasterStatusStrip
            // 
            this.MasterStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MessageToolStripStatusLabel});
            this.MasterStatusStrip.Location = new System.Drawing.Point(0, 0);
            this.MasterStatusStrip.Name = "MasterStatusStrip";
            this.MasterStatusStrip.Size = new System.Drawing.Size(730, 22);
            this.MasterStatusStrip.TabIndex = 0;
            // 
            // MessageToolStripStatusLabel
            // 
            this.MessageToolStripStatusLabel.Name = "MessageToolStripStatusLabel";
            this.MessageToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // MasterMenuStrip
            // 
            this.MasterMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MasterMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem});
            this.MasterMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MasterMenuStrip.Name = "MasterMenuStrip";
            this.MasterMenuStrip.Size = new System.Drawing.Size(730, 26);
            this.MasterMenuStrip.TabIndex = 0;
            this.MasterMenuStrip.Text = "menuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FilePrintToolStripMenuItem,
            this.FilePrintPreviewToolStripMenuItem});
            this.FileToolStripMenuItem.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.FileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.FileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // FilePrintToolStripMenuItem
            // 
            this.FilePrintToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Printer16;
            this.FilePrintToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.FilePrintToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.FilePrintToolStripMenuItem.MergeIndex = 0;
            this.FilePrintToolStripMenuItem.Name = "FilePrintToolStripMenuItem";
            this.FilePrintToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
            this.FilePrintToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.FilePrintToolStripMenuItem.Text = "印刷(&P)";
            this.FilePrintToolStripMenuItem.Click += new System.EventHandler(this.FilePrintToolStripMenuItem_Click);
            // 
            // FilePrintPreviewToolStripMenuItem
            // 
            this.FilePrintPreviewToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Print_Preview16;
            this.FilePrintPreviewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.FilePrintPreviewToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.FilePrintPreviewToolStripMenuItem.MergeIndex = 1;
            this.FilePrintPreviewToolStripMenuItem.Name = "FilePrintPreviewToolStripMenuItem";
            this.FilePrintPreviewToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.FilePrintPreviewToolStripMenuItem.Text = "印刷プレビュー(&V)";
            this.FilePrintPreviewToolStripMenuItem.Click += new System.EventHandler(this.FilePrintPreviewToolStripMenuItem_Click);
            // 
            // ReportChildWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(730, 439);
            this.Controls.Add(this.MasterToolStripContainer);
            this.MainMenuStrip = this.MasterMenuStrip;
            this.MainToolStrip = this.MasterToolStrip;
            this.Name = "ReportChildWindow";
            this.Text = "";
            this.Shown += new System.EventHandler(this.ReportChildWindow_Shown);
            this.SizeChanged += new System.EventHandler(this.ReportChildWindow_SizeChanged);
            this.ReportTabControl.ResumeLayout(false);
            this.ListTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListDataSource)).EndInit();
            this.ListFootorPanel.ResumeLayout(false);
            this.ListHeaterFlowLayoutPanel.ResumeLayout(false);
            this.ListHeaterFlowLayoutPanel.PerformLayout();
            this.ListTotalFlowLayoutPanel.ResumeLayout(false);
            this.ListTotalFlowLayoutPanel.PerformLayout();
            this.ListHeaderPanel.ResumeLayout(false);
            this.ListHeaderPanel.PerformLayout();
            this.Summary1TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Summary1Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Summary1DataSource)).EndInit();
            this.Summary1FootorPanel.ResumeLayout(false);
            this.Summary1TotalFlowLayoutPanel.ResumeLayout(false);
            this.Summary1TotalFlowLayoutPanel.PerformLayout();
            this.Summary1HeaderPanel.ResumeLayout(false);
            this.Summary1HeaderPanel.PerformLayout();
            this.Summary2TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Summary2Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Summary2DataSource)).EndInit();
            this.Summary2FootorPanel.ResumeLayout(false);
            this.Summary2TotalFlowLayoutPanel.ResumeLayout(false);
            this.Summary2TotalFlowLayoutPanel.PerformLayout();
            this.Summary2HeaderPanel.ResumeLayout(false);
            this.Summary2HeaderPanel.PerformLayout();
            this.MasterToolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.MasterToolStripContainer.BottomToolStripPanel.PerformLayout();
            this.MasterToolStripContainer.ContentPanel.ResumeLayout(false);
            this.MasterToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.MasterToolStripContainer.TopToolStripPanel.PerformLayout();
            this.MasterToolStripContainer.ResumeLayout(false);
            this.MasterToolStripContainer.PerformLayout();
            this.MasterToolStrip.ResumeLayout(false);
            this.MasterToolStrip.PerformLayout();
            this.MasterStatusStrip.ResumeLayout(false);
            this.MasterStatusStrip.PerformLayout();
            this.MasterMenuStrip.ResumeLayout(false);
            this.MasterMenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Summary1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Summary2BindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
