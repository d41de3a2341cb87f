namespace CometBackupApi.Models.Comet
{
    public class WasabiVirtualStorageRoleSettings
    {
        public string AccessKey { get; set; }

        public string SecretKey { get; set; }

        public string MasterBucket { get; set; }
    }
}
