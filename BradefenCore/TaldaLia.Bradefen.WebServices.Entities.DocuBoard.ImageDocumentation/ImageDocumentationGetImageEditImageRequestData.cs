namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationGetImageEditImageRequestData
    {
        public ImageDocumentationGetImageEditImageRequestData(int i3d)
        {
            // TODO i3d
        }
    }
}
