namespace TaldaLia.Bradefen.DB.Bradefen.RBL.Benutzer
{
    public class ImageDocumentationDeleteImageRequestData
    {
        public ImageDocumentationDeleteImageRequestData(int imageI3D)
        {
            ImageI3D = imageI3D;
        }

        public int ImageI3D { get; set; }
    }
}
