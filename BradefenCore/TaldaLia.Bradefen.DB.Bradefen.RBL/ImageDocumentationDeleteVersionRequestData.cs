namespace TaldaLia.Bradefen.DB.Bradefen.RBL
{
    public class ImageDocumentationDeleteVersionRequestData
    {
        public ImageDocumentationDeleteVersionRequestData(int versionI3D)
        {
            VersionI3D = versionI3D;
        }

        public int VersionI3D { get; set; }
    }
}
