/*
 * Ways to divide results: by capacity or by operation time.
 */
namespace Midarel.RCS.Preferences
{
    public enum DivideMethod
    {
        Capacity,
        OperationTime,
    }
}
