using System.Collections.ObjectModel;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;

namespace DocuBoard.WPF.Views.Bitlocker.Entities
{
    /// <summary>
    /// One grid row: a device and, where it has BitLocker records, one of its volumes with the
    /// volume's recovery keys.
    /// </summary>
    public class BitlockerGridInformationModel
    {
        public string DeviceShortName { get; set; }

        public string DeviceClass { get; set; }

        public int DeviceI3D { get; set; }

        public bool? HasTpmModule { get; set; }

        public string UserName { get; set; }

        public double LockedPercent { get; set; }

        public string MountPoint { get; set; }

        public string VolumeStatus { get; set; }

        public double EncryptionPercentage { get; set; }

        public ObservableCollection<AssetManagementBitlockerInformationKeyProtectorDTO> KeyProtectors { get; set; }
    }
}
