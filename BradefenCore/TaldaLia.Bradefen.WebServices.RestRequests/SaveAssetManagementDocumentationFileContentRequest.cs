namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class SaveAssetManagementDocumentationFileContentRequest
    {
    }
}
