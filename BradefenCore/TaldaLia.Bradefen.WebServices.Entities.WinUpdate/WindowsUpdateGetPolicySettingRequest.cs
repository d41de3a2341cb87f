namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateGetPolicySettingRequest
    {
        public WindowsUpdateGetPolicySettingRequest(object requestOriginHost)
        {
            RequestOriginHost = requestOriginHost;
        }

        public object RequestOriginHost { get; set; }
    }
}
