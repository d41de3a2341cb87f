namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationSaveOrUpdateImageRequestData
    {
        public ImageDocumentationSaveOrUpdateImageRequestData(AssetManagementImageEditImageDTO image)
        {
            Image = image;
        }

        public AssetManagementImageEditImageDTO Image { get; set; }
    }
}
