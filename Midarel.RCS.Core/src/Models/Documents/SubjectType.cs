/*
 * Report parts a generator can target, with None first and All last.
 */
namespace Midarel.RCS.Models.Documents
{
    public enum SubjectType
    {
        None,
        List,
        Summary1,
        Summary2,
        PassData,
        All,
    }
}
