/*
 * Serializable switches deciding which output media may be produced: CSV and Excel each have one
 * flag, while PDF has one flag per report kind. IsOutputable picks the flag from the media type
 * and, for PDF, from the document type converted to a report type.
 */
using System.Runtime.Serialization;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Media;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 出力媒体設定情報を保持するクラス。
    /// </summary>
    [DataContract(Namespace = "")]
    public class OutputSetting
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public OutputSetting()
        {
            this.InitializeFields();
        }

        /// <summary>
        /// 両フォーマット
        /// </summary>
        [DataMember(Order = 0)]
        public bool Csv { get; set; }

        [DataMember(Order = 1)]
        public bool Excel { get; set; }

        /// <summary>
        /// フォーマット毎
        /// </summary>
        [DataMember(Order = 2)]
        public bool PdfDaily { get; set; }

        // ReSharper disable MemberCanBePrivate.Global
        [DataMember(Order = 3)]
        public bool PdfMonthly { get; set; }

        [DataMember(Order = 4)]
        public bool PdfPeriod { get; set; }

        /// <summary>
        /// フィールドを初期化します。
        /// </summary>
        private void InitializeFields()
        {
            // Defaults are CSV, Excel, monthly PDF and period PDF on and daily PDF off; they hold
            // for new instances and for members missing from deserialized data.
            this.Csv = true;
            this.Excel = true;

            this.PdfDaily = false;
            this.PdfMonthly = true;
            this.PdfPeriod = true;
        }

        /// <summary>
        /// デシリアライズ中にフィールドを初期化します。
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer creates the object without running the constructor, so this
            // hook fills the defaults before values from the data are applied.
            this.InitializeFields();
        }

        /// <summary>
        /// メディアタイプと文書タイプから出力可能かを判断します。
        /// </summary>
        /// <param name="mediaType">メディアの種別</param>
        /// <param name="documentType">文書の種別</param>
        /// <returns>出力可能ならtrue、そうでないならfalse</returns>
        public bool IsOutputable(MediaType mediaType, DocumentType documentType)
        {
            // Media types other than Csv, Excel, Pdf and Text are never outputable.
            switch (mediaType)
            {
                case MediaType.Csv:
                    return this.Csv;
                case MediaType.Excel:
                    return this.Excel;
                case MediaType.Pdf:
                    // A document whose report type is Daily is refused as PDF under the defaults,
                    // since PdfDaily starts false.
                    return IsOutputablePdf(documentType.ToReportType());
                case MediaType.Text:
                    // テキストファイルの出力可否は文書タイプによって随時変わるため、
                    // この場では常に出力可として返す。
                    return true;
                default:
                    return false;
            }
        }

        private bool IsOutputablePdf(ReportType reportType)
        {
            switch (reportType)
            {
                case ReportType.Daily:
                    return this.PdfDaily; 
                case ReportType.Monthly:
                    return this.PdfMonthly;
                // Any report type besides Daily and Monthly uses the PdfPeriod flag.
                case ReportType.Period:
                default:
                    return this.PdfPeriod;
            }
        }
    }
}
