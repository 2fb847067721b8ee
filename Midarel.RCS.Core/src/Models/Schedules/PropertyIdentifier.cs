/*
 * Schedule property identifiers; PresentValue is the only one besides None.
 */
namespace Midarel.RCS.Models.Schedules
{
    public enum PropertyIdentifier
    {
        None,

        PresentValue,
    }
}
