namespace Midarel.RCS.Repositories
{
    /// <summary>
    /// 時間の定数を提供します。
    /// </summary>
    public static class DateTimeExtension
    {
        /// <summary>1 分間のミリ秒数。</summary>
        public const int MinuteTime = 60 * 1000;
    }
}

namespace Midarel.RCS.Repositories.Local
{
    /// <summary>ローカル保存の履歴（<see cref="Midarel.RCS.Models.Histories.OperationLogSerializer"/> など）と同じ名前空間を示します。</summary>
    internal static class LocalRepository
    {
    }
}
