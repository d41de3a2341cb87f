namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update
{
    public enum InstallationRebootBehavior
    {
        RestartRequired,
        NotRequestedButOptional,
        NoRestart
    }
}
