using Bradefen.Interfaces.DocuBoard.ImageDocumentation;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationGetImageEditVersionOverviewListRequestData
    {
        public ImageDocumentationGetImageEditVersionOverviewListRequestData(AssetManagementImageEditVersionOverviewFilter filter)
        {
            Filter = filter;
        }

        public AssetManagementImageEditVersionOverviewFilter Filter { get; set; }
    }
}
