namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSavePolicyDecisionSettingRequest
    {
        public WindowsUpdateSavePolicyDecisionSettingRequest(object requestOriginHost)
        {
            RequestOriginHost = requestOriginHost;
        }

        public object RequestOriginHost { get; set; }
    }
}
