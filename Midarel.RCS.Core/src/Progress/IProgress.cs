/*
 * Sink for progress values. T is contravariant, so a sink for a base type accepts derived values.
 */
namespace Midarel.RCS.Progress
{
    public interface IProgress<in T>
    {
        void Report(T value);
    }
}
