namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public class AssetManagementBitlockerInformationFilter
    {
        public object CustomerI3Ds { get; set; }
    }
}
