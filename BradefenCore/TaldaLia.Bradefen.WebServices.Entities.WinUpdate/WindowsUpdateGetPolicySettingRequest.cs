namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateGetPolicySettingRequest
    {
        public WindowsUpdateGetPolicySettingRequest(object _requestOriginHost)
        {
            // TODO _requestOriginHost
        }
    }
}
