namespace TaldaLia.Bradefen.DB.Bradefen.RBL
{
    public class ImageDocumentationDeleteVersionRequestData
    {
        public ImageDocumentationDeleteVersionRequestData(int versionI3D)
        {
            // TODO versionI3D
        }
    }
}
