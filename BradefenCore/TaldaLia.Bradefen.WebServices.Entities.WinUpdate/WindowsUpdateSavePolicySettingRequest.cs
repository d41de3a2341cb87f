namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSavePolicySettingRequest
    {
        public WindowsUpdateSavePolicySettingRequest(object _requestOriginHost, WindowsUpdatePolicySettingDTO request)
        {
            // TODO _requestOriginHost
            // TODO request
        }
    }
}
