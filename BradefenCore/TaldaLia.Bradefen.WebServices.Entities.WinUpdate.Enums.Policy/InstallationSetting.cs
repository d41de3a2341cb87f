namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public enum InstallationSetting
    {
        Instant,
        Timed,
        Immediately,
        Time,
        Direct
    }
}
