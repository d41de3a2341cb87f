namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public enum ADDomainMode
    {
        Level8,
        ADDomainMode2016,
        ADDomainMode2012R2,
        ADDomainMode2012,
        ADDomainMode2008R2,
        ADDomainMode2008,
        ADDomainMode2003,
        ADDomainMode2003Interim,
        ADDomainMode2000Mixed,
        ADDomainMode2000Native
    }
}
