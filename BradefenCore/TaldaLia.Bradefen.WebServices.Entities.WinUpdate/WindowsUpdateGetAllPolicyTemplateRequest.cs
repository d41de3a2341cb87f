namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateGetAllPolicyTemplateRequest
    {
        public WindowsUpdateGetAllPolicyTemplateRequest(object _requestOriginHost)
        {
            _requestOriginHost = _requestOriginHost;
        }

        public object _requestOriginHost { get; set; }
    }
}
