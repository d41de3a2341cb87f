using Bradefen.Interfaces.DocuBoard.AntiVirus;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class AssetManagementAntivirusPolicyExclusionDTO
    {
        public AssetManagementAntivirusPolicyExclusionKindEnum ExclusionKind { get; set; }

        public int I3D { get; set; }

        public string Value { get; set; }
    }
}
