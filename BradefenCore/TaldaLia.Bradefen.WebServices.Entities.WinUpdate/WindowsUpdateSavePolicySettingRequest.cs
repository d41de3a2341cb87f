namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSavePolicySettingRequest
    {
        public WindowsUpdateSavePolicySettingRequest(object requestOriginHost, WindowsUpdatePolicySettingDTO request)
        {
            RequestOriginHost = requestOriginHost;
            Request = request;
        }

        public WindowsUpdatePolicySettingDTO Request { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
