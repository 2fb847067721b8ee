/*
 * File-system entry kinds: None is 0, File is 1 and Directory is 2.
 */
namespace Midarel.RCS.Utilities
{
    public enum FileSystemAttribute
    {
        None,

        File,

        Directory,
    }
}
