namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateDeletePolicyTemplateByI3DRequest
    {
        public WindowsUpdateDeletePolicyTemplateByI3DRequest(object requestOriginHost, int request)
        {
            RequestOriginHost = requestOriginHost;
            Request = request;
        }

        public int Request { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
