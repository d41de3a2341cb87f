namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationSaveOrUpdateImageOverviewRequestData
    {
        public ImageDocumentationSaveOrUpdateImageOverviewRequestData(AssetManagementImageEditImageOverviewDTO imageOverview)
        {
            ImageOverview = imageOverview;
        }

        public AssetManagementImageEditImageOverviewDTO ImageOverview { get; set; }
    }
}
