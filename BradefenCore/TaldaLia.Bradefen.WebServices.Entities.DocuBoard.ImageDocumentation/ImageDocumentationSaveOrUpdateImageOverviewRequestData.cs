namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationSaveOrUpdateImageOverviewRequestData
    {
        public ImageDocumentationSaveOrUpdateImageOverviewRequestData(AssetManagementImageEditImageOverviewDTO imageOverview)
        {
            // TODO imageOverview
        }
    }
}
