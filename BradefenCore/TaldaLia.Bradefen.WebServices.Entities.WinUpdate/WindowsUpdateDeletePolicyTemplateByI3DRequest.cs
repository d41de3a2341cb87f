namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateDeletePolicyTemplateByI3DRequest
    {
        public WindowsUpdateDeletePolicyTemplateByI3DRequest(object _requestOriginHost, int request)
        {
            // TODO _requestOriginHost
            // TODO request
        }
    }
}
