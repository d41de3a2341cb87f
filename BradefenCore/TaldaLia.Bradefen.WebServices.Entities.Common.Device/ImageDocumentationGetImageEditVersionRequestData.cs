namespace TaldaLia.Bradefen.WebServices.Entities.Common.Device
{
    public class ImageDocumentationGetImageEditVersionRequestData
    {
        public ImageDocumentationGetImageEditVersionRequestData(int i3d)
        {
            I3d = i3d;
        }

        public int I3d { get; set; }
    }
}
