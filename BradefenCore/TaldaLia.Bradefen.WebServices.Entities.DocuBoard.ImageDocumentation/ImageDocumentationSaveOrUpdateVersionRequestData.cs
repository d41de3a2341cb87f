namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationSaveOrUpdateVersionRequestData
    {
        public ImageDocumentationSaveOrUpdateVersionRequestData(AssetManagementImageEditVersionDTO version)
        {
            Version = version;
        }

        public AssetManagementImageEditVersionDTO Version { get; set; }
    }
}
