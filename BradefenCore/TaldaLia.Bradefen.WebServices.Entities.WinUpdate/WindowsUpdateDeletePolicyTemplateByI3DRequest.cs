namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateDeletePolicyTemplateByI3DRequest
    {
        public WindowsUpdateDeletePolicyTemplateByI3DRequest(object _requestOriginHost, int request)
        {
            _requestOriginHost = _requestOriginHost;
            Request = request;
        }

        public object _requestOriginHost { get; set; }

        public int Request { get; set; }
    }
}
