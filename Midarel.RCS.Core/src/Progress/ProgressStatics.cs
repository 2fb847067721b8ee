/*
 * Holds one SynchronizationContext, created at type initialization and shared within this
 * assembly.
 */
using System.Threading;

namespace Midarel.RCS.Progress
{
    internal class ProgressStatics
    {
        internal static readonly SynchronizationContext DefaultContext = new SynchronizationContext();
    }
}
