/*
 * Declares an empty utility class with no members.
 */
namespace VALRIVIA.Framework.Util
{
    public class NetworkUtils
    {
    }
}
