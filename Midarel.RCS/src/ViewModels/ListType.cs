namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// How a report shows the divided results; the values are those of Preferences.DivideResult
    /// (Energy 0, Rate 1), with which SystemSettingViewModel.DivideResult is compared.
    /// </summary>
    public enum ListType
    {
        Energy,

        Percent,
    }
}
