namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public enum WindowsUpdateInstallationRebootBehavior
    {
        Never,
        Possible,
        Required,
        NeverReboots,
        CanRequestReboot,
        AlwaysRequiresReboot,
        NeverReboot,
        AlwaysReboot,
        WUReboWhenInstalled,
        WURebehoAllowWhenRequired,
        WURebehoNever
    }
}
