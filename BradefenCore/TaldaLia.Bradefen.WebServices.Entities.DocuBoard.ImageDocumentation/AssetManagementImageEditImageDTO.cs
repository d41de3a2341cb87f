namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class AssetManagementImageEditImageDTO
    {
        public byte[] Data { get; set; }
    }
}
