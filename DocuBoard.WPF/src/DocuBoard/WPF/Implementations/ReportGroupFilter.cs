/*
 * Report group filters numbered from zero. Backup is set to 11, leaving 10 unused, so EvteTo is 12
 * and HyperV is 13.
 */
namespace DocuBoard.WPF.Implementations
{
    public enum ReportGroupFilter
    {
        All,
        Customer,
        Device,
        ActiveDirectory,
        SNMP,
        Sql,
        Exchange,
        Iis,
        Dhcp,
        Dns,
        Backup = 11,
        EvteTo,
        HyperV
    }
}
