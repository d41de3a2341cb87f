namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public enum AssetManagementAntivirusPolicyExclusionKindEnum
    {
    }
}
