namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public enum WindowsUpdateInstallationImpact
    {
        Normal,
        Minor,
        RequiresExclusiveHandling
    }
}
