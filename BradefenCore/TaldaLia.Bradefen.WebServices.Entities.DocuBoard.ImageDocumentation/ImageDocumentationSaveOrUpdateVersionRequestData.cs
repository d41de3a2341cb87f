namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationSaveOrUpdateVersionRequestData
    {
        public ImageDocumentationSaveOrUpdateVersionRequestData(AssetManagementImageEditVersionDTO version)
        {
            // TODO version
        }
    }
}
