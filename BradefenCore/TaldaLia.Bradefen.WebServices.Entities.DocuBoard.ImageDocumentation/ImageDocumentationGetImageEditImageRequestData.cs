namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class ImageDocumentationGetImageEditImageRequestData
    {
        public ImageDocumentationGetImageEditImageRequestData(int i3d)
        {
            I3d = i3d;
        }

        public int I3d { get; set; }
    }
}
