namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// Excluded is -1 so that it stays apart from the ordinary zero and positive values.
    /// </summary>
    public enum SummaryClassification
    {
        Excluded = -1,

        NotApplicable = 0,

        Union = 1,

        Tenant = 2,
    }
}
