/*
 * Kinds of generated report, numbered 0 to 4 in declaration order.
 */
namespace Midarel.RCS.Models.Documents
{
    public enum DocumentType
    {
        Scheduled,
        SufScheduled,
        Manually,
        Daily,
        Period,
    }
}
