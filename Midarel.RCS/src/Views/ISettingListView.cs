namespace Midarel.RCS.Views
{
    /// <summary>
    /// A list window of settings (systems, backups); EndSetting closes it.
    /// </summary>
    public interface ISettingListView
    {
    }
}
