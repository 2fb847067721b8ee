/*
 * Builds a printable document for list data. ExcelManagerCreator creates an Excel manager from the
 * list data and system setting, and that manager's print document is returned. A new creator is
 * made on each call and no state is kept between calls.
 */
using System.Drawing.Printing;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Models.Documents.Excel;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents {

    /// <summary>
    /// 印刷ドキュメントを作成するクラスです。
    /// </summary>
    public class PrintDocumentGenerator {

        /// <summary>
        /// 印刷ドキュメントを生成します。
        /// </summary>
        /// <param name="listData">一覧表データ</param>
        /// <param name="systemSetting">システム設定情報</param>
        /// <returns>印刷ドキュメント</returns>
        public PrintDocument Generate(IListData listData, SystemSetting systemSetting) {
            ExcelManagerCreator creator = new ExcelManagerCreator();
            return creator.Create(listData, systemSetting).GetPrintDocument();
        }
    }
}
