namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public class AssetManagementBitlockerInformationKeyProtectorDTO
    {
        public string RecoveryPassword { get; set; }
    }
}
