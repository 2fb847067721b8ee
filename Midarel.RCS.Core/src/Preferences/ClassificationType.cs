/*
 * Kinds of grouping item; GroupSetting.GetName maps each kind to its display name.
 */
namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 分類項目の種別。
    /// </summary>
    public enum ClassificationType
    {
        None,
        Line,
        Floor,
        Tenant,
        Area,
    }
}
