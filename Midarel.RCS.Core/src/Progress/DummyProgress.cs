/*
 * Discards every report, for callers that need an IProgress<ProgressInfo> but show nothing.
 */
using System;

namespace Midarel.RCS.Progress
{
    /// <summary>
    /// 進捗を通知しないダミーの実装。
    /// </summary>
    public class DummyProgress : IProgress<ProgressInfo>
    {
        public void Report(ProgressInfo value) 
        { }
    }
}
