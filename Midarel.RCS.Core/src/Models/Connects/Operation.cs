/*
 * Operations a connection job names, numbered 0 to 11 in declaration order.
 */
namespace Midarel.RCS.Models.Connects
{
    public enum Operation
    {
        Setting,
        Prepare,
        Backup,
        BackupCleanup,
        Download,
        Create,
        CreateCleanup,
        Period,
        CopySource,
        BillingDownload,
        BillingCleanup,
        BillingUpload,
    }
}
