/*
 * Writes one report to a destination from list data, a subject type and a system setting.
 */
using Midarel.RCS.Models.Documents.Data;

namespace Midarel.RCS.Models.Documents
{
    public interface IGenerator
    {
        void Generate(string destination, SubjectType subjectType, IListData listData, Preferences.SystemSetting systemSetting);
    }
}
