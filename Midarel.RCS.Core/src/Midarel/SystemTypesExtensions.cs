/*
 * Groups system types into series and derives from the series how a system's data is reached and
 * what it offers. The file also holds the backup schedule and report type enums. Most checks go
 * through Category, so a derived type mapped there gets its base type's answers.
 */
namespace Midarel
{
    /// <summary>
    /// <see cref="SystemTypes"/> の機種ごとの性質を提供します。
    /// </summary>
    public static class SystemTypesExtensions
    {
        /// <summary>機種の系列（派生機種をまとめた基本機種）を取得します。</summary>
        public static SystemTypes Category(this SystemTypes self)
        {
            switch (self)
            {
                case SystemTypes.Limited:
                case SystemTypes.LimitedTime:
                    return SystemTypes.Normal;
                case SystemTypes.MlitLite:
                case SystemTypes.MlitSimple:
                    return SystemTypes.Mlit;
                default:
                    // Base types and any type not listed, such as Csv, are their own series.
                    return self;
            }
        }

        /// <summary>リムーバブルドライブからデータを取り込む機種かどうかを取得します。</summary>
        public static bool UseRemovableDrive(this SystemTypes self)
        {
            // MlitSimple maps to Mlit, so it gives true, and Csv gives true on its own.
            // LimitedTime maps to Normal, so it gives false.
            return self.Category() == SystemTypes.Mlit || self == SystemTypes.Csv;
        }

        /// <summary>FTP でコントローラに接続できる機種かどうかを取得します。</summary>
        public static bool FtpAvailable(this SystemTypes self)
        {
            // True exactly for the types that do not use a removable drive, so the two checks
            // never agree.
            return !self.UseRemovableDrive();
        }

        /// <summary>パルスを計器ごとの単位で取得する（パルス定数を 1 とする）機種かどうかを取得します。</summary>
        public static bool UsePulseByUnit(this SystemTypes self)
        {
            // 計器チャンネル定義が 3 列の機種（DataFileManager と一致させる）。
            return self == SystemTypes.LimitedTime;
        }

        /// <summary>タッチパネル系列の機種かどうかを取得します。</summary>
        public static bool IsTouchScreenSeries(this SystemTypes self)
        {
            return self.Category() == SystemTypes.Mlit;
        }

        /// <summary>通行データを出力できる機種・サーバの組み合わせかどうかを取得します。</summary>
        public static bool CanOutputPassData(this SystemTypes self, ServerTypes serverType)
        {
            // True for Normal, Limited and LimitedTime only.
            return self.Category() == SystemTypes.Normal;
        }
    }

    /// <summary>自動バックアップの周期。値はバックアップ一覧の周期の値リスト（0 = 毎日、1 = 毎週、2 = 毎月）に合わせます。</summary>
    public enum Scheduling
    {
        None = -1,
        /// <summary>
        /// Alias of None, so both names parse to -1.
        /// </summary>
        Undefined = None,
        Daily = 0,
        Weekly = 1,
        Monthly = 2,
    }

    /// <summary>帳票の種類。</summary>
    public enum ReportType
    {
        None,
        Daily,
        Monthly,
        Period,
        /// <summary>
        /// Aliases: "DailyReport" and "MonthlyReport" parse to the same values as Daily and
        /// Monthly.
        /// </summary>
        DailyReport = Daily,
        MonthlyReport = Monthly,
    }
}
