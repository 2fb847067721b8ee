using System.IO;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// 定数クラス
    /// </summary>
    public static class ConstClass
    {
        /// <summary>
        /// Root of the column information folders. Each constant below names the folder, relative to
        /// the application, that describes one column layout; FileInfo hands it to
        /// FileInformationEntity as its Directory.
        /// </summary>
        private const string ColumnInformation = "ColumnInformation";

        /// <summary>項目情報(既定: 番号,名称,… の固定項目数の定義・日報ファイル)</summary>
        public static readonly string COLUMN_INFORMATION_DEFAULT = Path.Combine(ColumnInformation, "Default");

        /// <summary>項目情報(建物名称: 1行目全体が名称)</summary>
        public static readonly string COLUMN_INFORMATION_BUILDNAME = Path.Combine(ColumnInformation, "BuildName");

        /// <summary>項目情報(電力計チャネル: PLS定数の有無で3項目または4項目)</summary>
        public static readonly string COLUMN_INFORMATION_WHM_CHANNEL = Path.Combine(ColumnInformation, "WhmChannel");

        /// <summary>項目情報(電力計計算用マップ: 12項目または15項目)</summary>
        public static readonly string COLUMN_INFORMATION_WHM_MAP = Path.Combine(ColumnInformation, "WhmMap");

        /// <summary>項目情報(電力計グループ室外マップ: 版により項目数が異なる)</summary>
        public static readonly string COLUMN_INFORMATION_WHM_OUT_MAP = Path.Combine(ColumnInformation, "WhmOutMap");

        /// <summary>項目情報(電力計ファイル)</summary>
        public static readonly string COLUMN_INFORMATION_WHM = Path.Combine(ColumnInformation, "Whm");

        /// <summary>項目情報(計量明細ファイル)</summary>
        public static readonly string COLUMN_INFORMATION_HET = Path.Combine(ColumnInformation, "Het");
    }
}
