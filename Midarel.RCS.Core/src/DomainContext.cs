/*
 * Process-wide parameter, default and restriction settings in static properties that stay null
 * until some caller assigns them.
 */
using Midarel.RCS.Preferences;

namespace Midarel.RCS
{
    /// <summary>
    /// ドメインでのコンテキスト
    /// </summary>
    public static class DomainContext
    {
        public static IParameter Parameter { get; set; }
        public static IDefaultSetting DefaultSetting { get; set; }
        public static IRestrictionSetting RestrictionSetting { get; set; }
    }
}
