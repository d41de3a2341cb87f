namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSavePolicyDecisionSettingRequest
    {
        public WindowsUpdateSavePolicyDecisionSettingRequest(object _requestOriginHost)
        {
            // TODO _requestOriginHost
        }
    }
}
