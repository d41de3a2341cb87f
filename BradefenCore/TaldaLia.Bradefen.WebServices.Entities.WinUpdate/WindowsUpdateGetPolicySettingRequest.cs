namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateGetPolicySettingRequest
    {
        public WindowsUpdateGetPolicySettingRequest(object _requestOriginHost)
        {
            _requestOriginHost = _requestOriginHost;
        }

        public object _requestOriginHost { get; set; }
    }
}
