namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public enum PatchSetting
    {
        WindowsDefault,
        Paused,
        Disabled,
        Enabled,
        Install
    }
}
