namespace CometBackupApi.Models.Comet
{
    /// <summary>
    /// One backup job as the server reports it; times are Unix seconds, sizes bytes.
    /// </summary>
    public class BackupJobDetail
    {
        public string GUID { get; set; }

        public string Username { get; set; }

        public string DeviceID { get; set; }

        public string SourceGUID { get; set; }

        public string DestinationGUID { get; set; }

        public int Classification { get; set; }

        public int Status { get; set; }

        public int StartTime { get; set; }

        public int EndTime { get; set; }

        public string ClientVersion { get; set; }

        public long TotalSize { get; set; }

        public int TotalFiles { get; set; }

        public long UploadSize { get; set; }

        public long DownloadSize { get; set; }
    }
}
