namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationGetImageEditVersionRequestData
    {
        public ImageDocumentationGetImageEditVersionRequestData(int i3d)
        {
            // TODO i3d
        }
    }
}
