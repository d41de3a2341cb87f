namespace CometBackupApi.Models.Comet
{
    /// <summary>
    /// A storage template the server offers for new vaults.
    /// </summary>
    public class RemoteStorageOption
    {
        public string Type { get; set; }

        public string Description { get; set; }

        public WasabiVirtualStorageRoleSettings Wasabi { get; set; }
    }
}
