using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public class AssetManagementBitlockerPolicyDTO
    {
        public object Action { get; set; }

        public object Algortihm { get; set; }

        public bool AutoTpm { get; set; }

        public bool CreateBitlockerPartition { get; set; }

        public string Description { get; set; }

        public bool DoHardwareTest { get; set; }

        public bool FallbackPassphrase { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public object ProtectionKind { get; set; }

        public bool RestartAfterCreatePartition { get; set; }

        public bool SaveRecoveryToAd { get; set; }

        public object VolumesToEncrypt { get; set; }

        public List<AssetManagementBitlockerPolicyDTO> ObjectToList()
        {
            return new List<AssetManagementBitlockerPolicyDTO> { this };
        }
    }
}
