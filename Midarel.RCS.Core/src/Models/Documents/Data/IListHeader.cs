/*
 * Names heading a list report; GetName returns the name for a chosen classification level.
 */
namespace Midarel.RCS.Models.Documents.Data
{
    public interface IListHeader
    {
        string FloorName { get; }

        string TenantName { get; }

        string AreaName { get; }

        string GetName(Preferences.ClassificationType type);
    }
}
