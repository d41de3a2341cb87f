namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class AssetManagementAntivirusPolicyExclusionDTO
    {
        public int I3D { get; set; }
    }
}
