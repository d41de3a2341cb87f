namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public class AssetManagementBitlockerInformationDTO
    {
        public int DeviceI3D { get; set; }

        public double EncryptionPercentage { get; set; }

        public bool IsDeleted { get; set; }

        public System.Collections.Generic.List<AssetManagementBitlockerInformationKeyProtectorDTO> KeyProtectors { get; set; }

        public string MountPoint { get; set; }

        public string VolumeStatus { get; set; }
    }
}
