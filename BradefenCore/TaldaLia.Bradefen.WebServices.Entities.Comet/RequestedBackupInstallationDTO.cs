namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class RequestedBackupInstallationDTO
    {
        public int CometClientI3D { get; set; }

        public int DeviceI3D { get; set; }

        public object InstallToken { get; set; }

        public string ServerAddress { get; set; }

        public object ValidUntil { get; set; }
    }
}
