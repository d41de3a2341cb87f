namespace CometBackupApi.Models.Comet.DestinationConfigModels
{
    /// <summary>
    /// Where a vault on a local or network path lies.
    /// </summary>
    public class LocalDestinationLocation
    {
        public string LocalcopyPath { get; set; }

        public string LocalcopyWinSMBUsername { get; set; }

        public string LocalcopyWinSMBPassword { get; set; }
    }
}
