namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker
{
    public class AssetManagementBitlockerInformationKeyProtectorDTO
    {
        public System.DateTime? ChangedAt { get; set; }

        public bool IsDeleted { get; set; }

        public string KeyProtectorId { get; set; }

        public string RecoveryPassword { get; set; }
    }
}
