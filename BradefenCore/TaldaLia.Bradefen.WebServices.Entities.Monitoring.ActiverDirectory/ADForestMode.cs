namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public enum ADForestMode
    {
        ADForestMode2016,
        ADForestMode2012R2,
        ADForestMode2012,
        ADForestMode2008R2,
        ADForestMode2008,
        ADForestMode2000,
        ADForestMode2003
    }
}
