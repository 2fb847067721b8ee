/*
 * Two values only: Latest aliases Should, so both compare equal.
 */
namespace Midarel.RCS.Models.Connects
{
    public enum Recommendation
    {
        None,
        Should,
        Latest = Should,
    }
}
