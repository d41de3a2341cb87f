namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public class AssetManagementBitlockerInformationDTO
    {
        public int DeviceI3D { get; set; }

        public object EncryptionPercentage { get; set; }

        public bool IsDeleted { get; set; }

        public object KeyProtectors { get; set; }

        public object MountPoint { get; set; }

        public object VolumeStatus { get; set; }
    }
}
