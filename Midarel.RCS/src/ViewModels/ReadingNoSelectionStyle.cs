/*
 * Three ReadingNoSelectionStyle values, 0 to 2; Blocks, being zero, is the default value.
 */
namespace Midarel.RCS.ViewModels
{
    public enum ReadingNoSelectionStyle
    {
        Blocks = 0,
        ContinuousBegin = 1,
        ContinuousEnd = 2,
    }
}
