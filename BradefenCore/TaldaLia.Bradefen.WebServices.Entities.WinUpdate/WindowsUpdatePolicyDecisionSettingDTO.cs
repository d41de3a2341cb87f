namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdatePolicyDecisionSettingDTO
    {
        public bool CustomerHasDecidedOnPolicyAssignmentKind { get; set; }
    }
}
