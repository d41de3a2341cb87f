namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSavePolicySettingRequest
    {
        public WindowsUpdateSavePolicySettingRequest(object _requestOriginHost, WindowsUpdatePolicySettingDTO request)
        {
            _requestOriginHost = _requestOriginHost;
            Request = request;
        }

        public object _requestOriginHost { get; set; }

        public WindowsUpdatePolicySettingDTO Request { get; set; }
    }
}
