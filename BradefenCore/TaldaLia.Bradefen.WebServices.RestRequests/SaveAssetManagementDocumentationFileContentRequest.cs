namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class SaveAssetManagementDocumentationFileContentRequest
    {
        public int FileI3D { get; set; }

        public byte[] Content { get; set; }
    }
}
