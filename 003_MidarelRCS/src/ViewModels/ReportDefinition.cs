namespace Midarel.RCS.ViewModels
{
    using RCS.Library.Core.DataProviders.Entities;
    using valriviaFramework.Common;
    using RCS.Library.Core.DataProviders.Dao;
    using RCS.Library.Core.MIDARELBusinessLogics;
    using RCS.Library.Core;

    /// <summary>
    /// 検針値選択画面と集計帳票作成画面のビューモデルが使用する検針値選択パターンの値型を定義します。
    /// </summary>
    public enum ReadingNoSelectionStyle
    {
        /// <summary>
        /// 一定区間ごとにキャッチボールパターンで自動判定
        /// </summary>
        Blocks,
        /// <summary>
        /// 期間設定毎の後抜き連続区間作成
        /// </summary>
        ContinuousBegin,
        /// <summary>
        /// 期間設定毎の前抜き連続区間作成
        /// </summary>
        ContinuousEnd
    }

    /// <summary>
    /// 集計帳票作成画面のビューモデルが使用する帳票取得方法の値型を定義します。
    /// </summary>
    public enum ReportGetMethod
    {
        /// <summary>取得日指定</summary>
        Online,
        /// <summary>集計区分指定</summary>
        Offline
    }

    /// <summary>
    /// Reportの表示方向
    /// </summary>
    public enum ViewDirection
    {
        /// <summary>横向き表示</summary>
        Horizontal,
        /// <summary>縦長表示</summary>
        Vertical
    }

    /// <summary>
    /// 3値論理値型
    /// </summary>
    public enum Trivalent
    {
        True = 1,
        /// <summary>
        /// False is 0, so an unassigned Trivalent field or default(Trivalent) reads as False, not
        /// Default. Default must be set explicitly.
        /// </summary>
        False = 0,
        /// <summary>
        /// At -1, Default lies outside the 1 and 0 pair used by True and False.
        /// </summary>
        Default = -1
    }
}
