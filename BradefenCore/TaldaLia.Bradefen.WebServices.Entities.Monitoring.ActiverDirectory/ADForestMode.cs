namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    /// <summary>
    /// Forest functional level, numbered as System.DirectoryServices.ActiveDirectory.ForestMode, which
    /// the inventory casts into it.
    /// </summary>
    public enum ADForestMode
    {
        ADForestMode2000 = 0,
        ADForestMode2003 = 2,
        ADForestMode2008 = 3,
        ADForestMode2008R2 = 4,
        ADForestMode2012 = 5,
        ADForestMode2012R2 = 6,
        ADForestMode2016 = 7
    }
}
