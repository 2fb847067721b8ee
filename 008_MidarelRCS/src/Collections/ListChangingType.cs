namespace Midarel.RCS.Collections
{
    /// <summary>
    /// Kinds of change reported before a list is modified; Reset covers wholesale replacement.
    /// </summary>
    public enum ListChangingType
    {
        Reset,
        ItemAdding,
        ItemDeleting,
        ItemMovng,
        ItemChanging,
    }
}
