namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public enum MonCheckResultKeepMode
    {
        CacheLastMode
    }
}
