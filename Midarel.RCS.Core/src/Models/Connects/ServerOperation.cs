/*
 * Automatic backup, automatic download or manual operation, with None for no operation.
 */
namespace Midarel.RCS.Models.Connects
{
    public enum ServerOperation
    {
        None,
        AutomaticBackup,
        AutomaticDownload,
        ManualOperation,
    }
}
