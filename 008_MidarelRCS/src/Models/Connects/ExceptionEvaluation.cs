namespace Midarel.RCS.Models.Connects
{
    /// <summary>
    /// Selects how strictly exceptions are treated during connection work.
    /// </summary>
    public enum ExceptionEvaluation
    {
        NonStrict,
        Strict,
    }
}
