/*
 * Only two distinct values exist: None, Succeeded and DoNotCare also equal NonStrict (0), and
 * Evaluate equals Strict (1).
 */
namespace Midarel.RCS.Models.Connects
{
    public enum ExceptionEvaluation
    {
        NonStrict,
        Strict,

        /// <summary>失敗を集めて処理を続ける（<see cref="NonStrict"/> と同じ）。</summary>
        Ignorant = NonStrict,
        None = NonStrict,
        Succeeded = NonStrict,
        DoNotCare = NonStrict,
        Evaluate = Strict,
    }
}
