namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public class AssetManagementBitlockerPolicyFilter
    {
        public object I3Ds { get; set; }
    }
}
