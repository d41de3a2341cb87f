namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateGetAllPolicyTemplateRequest
    {
        public WindowsUpdateGetAllPolicyTemplateRequest(object _requestOriginHost)
        {
            // TODO _requestOriginHost
        }
    }
}
