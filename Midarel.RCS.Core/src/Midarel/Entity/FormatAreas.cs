namespace Midarel.Entity
{
    /// <summary>
    /// Sections of a template (the Area elements of a template file).
    /// </summary>
    public enum FormatAreas
    {
        Header,
        Items,
        ItemValue,
        Footer,
        ReportSchedules,
    }
}
