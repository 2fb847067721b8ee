namespace Midarel.Controller.Scripts
{
    /// <summary>
    /// Index of each operation's script in a device's ScriptCollection; the order is that of
    /// Midarel.RCS.Models.Connects.Operation.
    /// </summary>
    public static class Scripts
    {
        public const int FetchSchedule = 0;
        public const int PrepareForOutput = 1;
        public const int BackupFile = 2;
        public const int RestoreFile = 3;
        public const int DownloadFile = 4;
        public const int CreateReport = 5;
        public const int Cleanup = 6;
        public const int CreateHour = 7;
        public const int CopySource = 8;
        public const int DownloadBillingFile = 9;
        public const int CleanupBillingFile = 10;
        public const int UploadBillingFile = 11;
    }
}
