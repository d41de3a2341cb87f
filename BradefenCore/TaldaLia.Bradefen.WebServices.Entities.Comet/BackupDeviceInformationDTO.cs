namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class BackupDeviceInformationDTO
    {
        public string BackupDeviceGuid { get; set; }

        public int CometClientI3D { get; set; }

        public int DeviceI3D { get; set; }

        public int? I3D { get; set; }
    }
}
