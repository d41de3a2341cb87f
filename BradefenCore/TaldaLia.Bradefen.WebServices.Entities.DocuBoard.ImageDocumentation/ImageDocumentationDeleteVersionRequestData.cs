namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationDeleteVersionRequestData
    {
        public ImageDocumentationDeleteVersionRequestData(int versionI3D)
        {
            // TODO versionI3D
        }
    }
}
