namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public enum RestartDelayOptions
    {
        Minutes15,
        Minutes30,
        Hour1,
        Hours2,
        Hours4,
        Hours8,
        Hours12,
        Hours24
    }
}
