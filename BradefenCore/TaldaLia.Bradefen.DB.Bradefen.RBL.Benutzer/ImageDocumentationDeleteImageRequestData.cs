namespace TaldaLia.Bradefen.DB.Bradefen.RBL.Benutzer
{
    public class ImageDocumentationDeleteImageRequestData
    {
        public ImageDocumentationDeleteImageRequestData(int imageI3D)
        {
            // TODO imageI3D
        }
    }
}
