namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    /// <summary>
    /// Domain functional level, numbered as System.DirectoryServices.ActiveDirectory.DomainMode, which
    /// the inventory casts into it; Level8 is the next level, which that library does not know yet.
    /// </summary>
    public enum ADDomainMode
    {
        ADDomainMode2000Mixed = 0,
        ADDomainMode2000Native = 1,
        ADDomainMode2003Interim = 2,
        ADDomainMode2003 = 3,
        ADDomainMode2008 = 4,
        ADDomainMode2008R2 = 5,
        ADDomainMode2012 = 6,
        ADDomainMode2012R2 = 7,
        Level8 = 8,
        ADDomainMode2016 = Level8
    }
}
