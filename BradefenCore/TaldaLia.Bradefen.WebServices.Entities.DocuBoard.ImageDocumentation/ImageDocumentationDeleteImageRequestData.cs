namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationDeleteImageRequestData
    {
        public ImageDocumentationDeleteImageRequestData(int imageI3D)
        {
            // TODO imageI3D
        }
    }
}
