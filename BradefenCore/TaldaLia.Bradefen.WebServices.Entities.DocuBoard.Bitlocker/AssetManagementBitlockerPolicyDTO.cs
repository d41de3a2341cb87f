using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Bitlocker.Enums;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public class AssetManagementBitlockerPolicyDTO
    {
        public BitlockerPolicyAction Action { get; set; }

        public BitlockerPolicyAlgortihm Algortihm { get; set; }

        public bool AutoTpm { get; set; }

        public bool CreateBitlockerPartition { get; set; }

        public string Description { get; set; }

        public bool DoHardwareTest { get; set; }

        public bool FallbackPassphrase { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public BitlockerPolicyProtectionKind ProtectionKind { get; set; }

        public bool RestartAfterCreatePartition { get; set; }

        public bool SaveRecoveryToAd { get; set; }

        public object VolumesToEncrypt { get; set; }

        public List<AssetManagementBitlockerPolicyDTO> ObjectToList()
        {
            return new List<AssetManagementBitlockerPolicyDTO> { this };
        }
    }
}
