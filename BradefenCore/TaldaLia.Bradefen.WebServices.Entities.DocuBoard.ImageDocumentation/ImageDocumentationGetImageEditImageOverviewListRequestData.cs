using Bradefen.Interfaces.DocuBoard.ImageDocumentation;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationGetImageEditImageOverviewListRequestData
    {
        public ImageDocumentationGetImageEditImageOverviewListRequestData(AssetManagementImageEditImageOverviewFilter filter)
        {
            Filter = filter;
        }

        public AssetManagementImageEditImageOverviewFilter Filter { get; set; }
    }
}
