// Stand-in for SpreadsheetGear (commercial): the enums that the project's Excel code and its
// SpreadsheetGearManager use. Numbers follow the OOXML codes, so stored ints and the project's own enums cast straight.
namespace SpreadsheetGear
{
    /// <summary>Paper sizes; values are the Excel/OOXML paper codes (also System.Drawing.Printing.PaperKind and ClosedXML XLPaperSize). 0 is "not a standard paper" and leaves the sheet's paper as it is.</summary>
    public enum PaperSize
    {
        PaperLetter = 1,
        PaperLetterSmall = 2,
        PaperTabloid = 3,
        PaperLedger = 4,
        PaperLegal = 5,
        PaperStatement = 6,
        PaperExecutive = 7,
        PaperA3 = 8,
        PaperA4 = 9,
        PaperA4Small = 10,
        PaperA5 = 11,
        PaperB4 = 12,
        PaperB5 = 13,
        PaperFolio = 14,
        PaperQuarto = 15,
        PaperStandard10x14 = 16,
        PaperStandard11x17 = 17,
        PaperNote = 18,
        PaperNumber9Envelope = 19,
        PaperNumber10Envelope = 20,
        PaperNumber11Envelope = 21,
        PaperNumber12Envelope = 22,
        PaperNumber14Envelope = 23,
        PaperCSheet = 24,
        PaperDSheet = 25,
        PaperESheet = 26,
        PaperDLEnvelope = 27,
        PaperC5Envelope = 28,
        PaperC3Envelope = 29,
        PaperC4Envelope = 30,
        PaperC6Envelope = 31,
        PaperC65Envelope = 32,
        PaperB4Envelope = 33,
        PaperB5Envelope = 34,
        PaperB6Envelope = 35,
        PaperItalyEnvelope = 36,
        PaperMonarchEnvelope = 37,
        PaperPersonalEnvelope = 38,
        PaperUSStandardFanfold = 39,
        PaperGermanStandardFanfold = 40,
        PaperGermanLegalFanfold = 41,
    }

    /// <summary>Page orientation; the stored layouts and the PDF path use 0 = Portrait, 1 = Landscape.</summary>
    public enum PageOrientation
    {
        Portrait = 0,
        Landscape = 1,
    }

    /// <summary>File formats that <see cref="IWorkbook.SaveAs"/> writes (ClosedXML writes .xlsx only).</summary>
    public enum FileFormat
    {
        OpenXMLWorkbook,
    }

    /// <summary>Sheet visibility.</summary>
    public enum SheetVisibility
    {
        Visible,
        Hidden,
        VeryHidden,
    }

    /// <summary>Horizontal cell alignment, in OOXML order (same numbers as the project's HorizontalCellAlignment).</summary>
    public enum HAlign
    {
        General,
        Left,
        Center,
        Right,
        Fill,
        Justify,
        CenterAcrossSelection,
        Distributed,
    }

    /// <summary>Vertical cell alignment, in OOXML order (same numbers as the project's VerticalCellAlignment).</summary>
    public enum VAlign
    {
        Top,
        Center,
        Bottom,
        Justify,
        Distributed,
    }

    /// <summary>Fill patterns, in OOXML patternType order (same numbers as the project's FillPatternStyle).</summary>
    public enum Pattern
    {
        None,
        Solid,
        Gray50,
        Gray75,
        Gray25,
        Horizontal,
        Vertical,
        Down,
        Up,
        Checker,
        SemiGray75,
        LightHorizontal,
        LightVertical,
        LightDown,
        LightUp,
        Grid,
        CrissCross,
        Gray16,
        Gray8,
    }

    /// <summary>Border positions (same names and order as the project's BorderLineIndex, which adds OuterFrame).</summary>
    public enum BordersIndex
    {
        DiagonalDown,
        DiagonalUp,
        EdgeBottom,
        EdgeLeft,
        EdgeRight,
        EdgeTop,
        InsideHorizontal,
        InsideVertical,
    }

    /// <summary>Border line style; with <see cref="BorderWeight"/> it gives the OOXML border style (Continuous+Thin = thin, Dash+Medium = mediumDashed, ...).</summary>
    public enum LineStyle
    {
        None,
        Continuous,
        Dash,
        DashDot,
        DashDotDot,
        Dot,
        Double,
        SlantDashDot,
    }

    /// <summary>Border weight (Hairline + Continuous = OOXML hair).</summary>
    public enum BorderWeight
    {
        Hairline,
        Thin,
        Medium,
        Thick,
    }
}
