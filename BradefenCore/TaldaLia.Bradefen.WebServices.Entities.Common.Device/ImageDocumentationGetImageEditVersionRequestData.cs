namespace TaldaLia.Bradefen.WebServices.Entities.Common.Device
{
    public class ImageDocumentationGetImageEditVersionRequestData
    {
        public ImageDocumentationGetImageEditVersionRequestData(int i3d)
        {
            // TODO i3d
        }
    }
}
