namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdatePolicySettingDTO
    {
        public bool UseConditionalAssignmentForWindowsUpdatePatchManagement { get; set; }
    }
}
