namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// A view model whose group keys are picked from the value lists that
    /// GroupSelectableViewModelExtensions builds.
    /// </summary>
    public interface IGroupSelectableViewModel
    {
    }
}
