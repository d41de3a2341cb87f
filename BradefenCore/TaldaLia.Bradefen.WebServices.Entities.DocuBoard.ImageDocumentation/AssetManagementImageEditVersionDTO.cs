namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class AssetManagementImageEditVersionDTO
    {
        public int ImageI3D { get; set; }

        public string Name { get; set; }

        public byte[] Data { get; set; }
    }
}
