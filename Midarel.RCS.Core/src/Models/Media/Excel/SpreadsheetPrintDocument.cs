/*
 * Prints a set of worksheets through the SpreadsheetGear print document base. At construction each
 * sheet gets an extra column, one unit wide, written just past its used range. Only sheets that
 * are IPrintable are handed to the base class. The full sheet list is kept separately, and when
 * printing begins every stored sheet's orientation, colour mode and paper size are overwritten
 * from the document's DefaultPageSettings before base printing proceeds.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using Midarel.RCS.Extensions;
using VALRIVIA.Framework.Util;
using SpreadsheetGear;
using SpreadsheetGear.Drawing.Printing;
using PaperKind = System.Drawing.Printing.PaperKind;
using PaperSize = SpreadsheetGear.PaperSize;

namespace Midarel.RCS.Models.Media.Excel {

    /// <summary>
    /// 配置対象ブックの内容、および、印刷に係る設定を指定し、印刷を実行します。
    /// </summary>
    public class SpreadsheetPrintDocument : WorkbookPrintDocument {
        /// <summary>
        /// Every sheet passed in, including any that OfType&lt;IPrintable&gt; dropped from the base
        /// list; these are the sheets whose page setup is synced in OnBeginPrint.
        /// </summary>
        private readonly List<IWorksheet> worksheets;

        /// <summary>
        /// 指定したワークシートの内容、および、印刷に係る設定を指定し、印刷を実行します。
        /// </summary>
        /// <param name="worksheets">配置するワークシート</param>
        public SpreadsheetPrintDocument(ICollection<IWorksheet> worksheets)
                : base(worksheets
                        .Do(AddLastColumnHolder)
                        .OfType<IPrintable>()
                        .ToList()) {
            // Runs after the base constructor, so the holder columns have already been written
            // when the list is copied; the copy keeps later changes to the caller's collection
            // from altering which sheets are synced.
            this.worksheets = new List<IWorksheet>(worksheets);
        }

        /// <summary>
        /// ワークシートに空列を追加します。
        /// </summary>
        /// <param name="worksheet">ワークシート</param>
        private static void AddLastColumnHolder(IWorksheet worksheet) {
            // Zero-based index of the first column to the right of the used range: for a used
            // range B:D, Column is 1 and ColumnCount is 3, giving 4, which is column E.
            var columnCount = worksheet.UsedRange.Column + worksheet.UsedRange.ColumnCount;
            // Writing a value into row 0 of that column makes the column part of the sheet's used
            // range, so the sheet's content reaches one column further.
            worksheet.Cells[0, columnCount].Value = " ";
            // Adds one because ToAlphabet is called with one-based numbers here, as
            // Region.ToString also does; with 4 from the example this names column E.
            var addedColumnAlphabet = StringUtils.ToAlphabet(columnCount + 1);
            // Builds a whole-column reference such as "E:E".
            var columnRegion = string.Format(
                    "{0}:{1}",
                    addedColumnAlphabet,
                    addedColumnAlphabet);
            // Shrinks the added column to width 1 so it takes almost no space on the printed page.
            worksheet.Cells[columnRegion].Columns.ColumnWidth = 1;
        }

        /// <summary>
        /// 印刷通知イベントのトリガーを引き、印刷 Job
        /// の開始を待機しているスプーラに、印刷開始が可能であることを通知します。
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e) {
            // Copies the current print settings into every stored sheet before the base starts
            // printing, so the base works from the updated page setups.
            worksheets.ForEach(CopyPageSettings);
            base.OnBeginPrint(e);
        }

        /// <summary>
        /// 印刷設定の初期値を、ワークシートと同期します。
        /// </summary>
        /// <param name="worksheet">対象シート</param>
        private void CopyPageSettings(IWorksheet worksheet) {
            // All sheets receive the same orientation, colour and paper values from this one set
            // of defaults.
            var printSettings = DefaultPageSettings;
            var pageSetup = worksheet.PageSetup;
            pageSetup.Orientation = printSettings.Landscape ? SpreadsheetGear.PageOrientation.Landscape : SpreadsheetGear.PageOrientation.Portrait;
            // A printer setting without colour turns on black-and-white printing for the sheet,
            // and a colour setting turns it off.
            pageSetup.BlackAndWhite = !printSettings.Color;
            // Paper kinds without a case in ConvertToPaperSize, such as custom sizes, are given
            // the default PaperSize value.
            var paperSizeTo = ConvertToPaperSize(printSettings.PaperSize.Kind);
            pageSetup.PaperSize = paperSizeTo;
        }

        /// <summary>
        /// 用紙サイズを変換します。
        /// </summary>
        /// <param name="paperKind">用紙種類</param>
        /// <returns>PaperSize</returns>
        private static PaperSize ConvertToPaperSize(PaperKind paperKind) {
            // Stays at the enum's default when no case below matches, since the switch has no
            // default branch.
            var result = default(PaperSize);
            // Each case maps a System.Drawing PaperKind to the SpreadsheetGear PaperSize of the
            // same name.
            switch (paperKind) {
            case PaperKind.Letter:
                result = PaperSize.PaperLetter;
                break;
            case PaperKind.LetterSmall:
                result = PaperSize.PaperLetterSmall;
                break;
            case PaperKind.Tabloid:
                result = PaperSize.PaperTabloid;
                break;
            case PaperKind.Ledger:
                result = PaperSize.PaperLedger;
                break;
            case PaperKind.Legal:
                result = PaperSize.PaperLegal;
                break;
            case PaperKind.Statement:
                result = PaperSize.PaperStatement;
                break;
            case PaperKind.Executive:
                result = PaperSize.PaperExecutive;
                break;
            case PaperKind.A3:
                result = PaperSize.PaperA3;
                break;
            case PaperKind.A4:
                result = PaperSize.PaperA4;
                break;
            case PaperKind.A4Small:
                result = PaperSize.PaperA4Small;
                break;
            case PaperKind.A5:
                result = PaperSize.PaperA5;
                break;
            case PaperKind.B4:
                result = PaperSize.PaperB4;
                break;
            case PaperKind.B5:
                result = PaperSize.PaperB5;
                break;
            case PaperKind.Folio:
                result = PaperSize.PaperFolio;
                break;
            case PaperKind.Quarto:
                result = PaperSize.PaperQuarto;
                break;
            case PaperKind.Standard10x14:
                result = PaperSize.PaperStandard10x14;
                break;
            case PaperKind.Standard11x17:
                result = PaperSize.PaperStandard11x17;
                break;
            case PaperKind.Note:
                result = PaperSize.PaperNote;
                break;
            case PaperKind.Number9Envelope:
                result = PaperSize.PaperNumber9Envelope;
                break;
            case PaperKind.Number10Envelope:
                result = PaperSize.PaperNumber10Envelope;
                break;
            case PaperKind.Number11Envelope:
                result = PaperSize.PaperNumber11Envelope;
                break;
            case PaperKind.Number12Envelope:
                result = PaperSize.PaperNumber12Envelope;
                break;
            case PaperKind.Number14Envelope:
                result = PaperSize.PaperNumber14Envelope;
                break;
            case PaperKind.CSheet:
                result = PaperSize.PaperCSheet;
                break;
            case PaperKind.DSheet:
                result = PaperSize.PaperDSheet;
                break;
            case PaperKind.ESheet:
                result = PaperSize.PaperESheet;
                break;
            case PaperKind.DLEnvelope:
                result = PaperSize.PaperDLEnvelope;
                break;
            case PaperKind.C5Envelope:
                result = PaperSize.PaperC5Envelope;
                break;
            case PaperKind.C3Envelope:
                result = PaperSize.PaperC3Envelope;
                break;
            case PaperKind.C4Envelope:
                result = PaperSize.PaperC4Envelope;
                break;
            case PaperKind.C6Envelope:
                result = PaperSize.PaperC6Envelope;
                break;
            case PaperKind.C65Envelope:
                result = PaperSize.PaperC65Envelope;
                break;
            case PaperKind.B4Envelope:
                result = PaperSize.PaperB4Envelope;
                break;
            case PaperKind.B5Envelope:
                result = PaperSize.PaperB5Envelope;
                break;
            case PaperKind.B6Envelope:
                result = PaperSize.PaperB6Envelope;
                break;
            case PaperKind.ItalyEnvelope:
                result = PaperSize.PaperItalyEnvelope;
                break;
            case PaperKind.MonarchEnvelope:
                result = PaperSize.PaperMonarchEnvelope;
                break;
            case PaperKind.PersonalEnvelope:
                result = PaperSize.PaperPersonalEnvelope;
                break;
            case PaperKind.USStandardFanfold:
                result = PaperSize.PaperUSStandardFanfold;
                break;
            case PaperKind.GermanStandardFanfold:
                result = PaperSize.PaperGermanStandardFanfold;
                break;
            case PaperKind.GermanLegalFanfold:
                result = PaperSize.PaperGermanLegalFanfold;
                break;
            }
            return result;
        }
    }
}
