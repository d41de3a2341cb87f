namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WinUpdateAppSettingRequest
    {
        public WindowsUpdatePolicyDecisionSettingDTO WindowsUpdatePolicyDecisionSettingDTO { get; set; }

        public WindowsUpdatePolicySettingDTO WindowsUpdatePolicySettingDTO { get; set; }
    }
}
