namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSavePolicyDecisionSettingRequest
    {
        public WindowsUpdateSavePolicyDecisionSettingRequest(object _requestOriginHost)
        {
            _requestOriginHost = _requestOriginHost;
        }

        public object _requestOriginHost { get; set; }
    }
}
