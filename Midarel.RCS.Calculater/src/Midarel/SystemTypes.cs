namespace Midarel
{
    /// <summary>
    /// システム種別(コントローラの機種系統)
    /// </summary>
    /// <remarks>
    /// Persisted as int in the system settings (SystemSetting casts it from int and an unset
    /// value is -1), so the values below must never be renumbered.
    /// </remarks>
    public enum SystemTypes : int
    {
        /// <summary>
        /// 未設定
        /// </summary>
        None = -1,

        /// <summary>
        /// 標準
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 限定版
        /// </summary>
        Limited = 1,

        /// <summary>
        /// 限定版(運転時間)
        /// </summary>
        LimitedTime = 2,

        /// <summary>
        /// MLIT
        /// </summary>
        Mlit = 3,

        /// <summary>
        /// MLIT Lite
        /// </summary>
        MlitLite = 4,

        /// <summary>
        /// MLIT Simple
        /// </summary>
        MlitSimple = 5,

        /// <summary>
        /// CSV
        /// </summary>
        Csv = 6,

        /// <summary>
        /// プラントサーバEx
        /// </summary>
        PlantServerEx = 7,

        /// <summary>
        /// ワークステーションEx
        /// </summary>
        WorkstationEx = 8,
    }

    /// <summary>
    /// サーバ種別(情報サーバ・基幹LANサーバ)
    /// </summary>
    /// <remarks>
    /// Persisted as int in the system settings; SystemSetting resets it to 0, which is
    /// <see cref="Standard"/>.
    /// </remarks>
    public enum ServerTypes : int
    {
        /// <summary>
        /// 標準
        /// </summary>
        Standard = 0,

        /// <summary>
        /// AG
        /// </summary>
        AG = 1,

        /// <summary>
        /// ADAMS III 対応
        /// </summary>
        AdamsIIIFor = 2,

        /// <summary>
        /// ADAMS IV 対応
        /// </summary>
        AdamsIVFor = 3,

        /// <summary>
        /// TCC-SCS L3 サーバ
        /// </summary>
        TccScsL3Server = 4,

        /// <summary>
        /// TCC-SCS L4 サーバ
        /// </summary>
        TccScsL4Server = 5,
    }
}
