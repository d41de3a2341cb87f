/*
 * Classifies a discovered device; None is the default value 0 and is kept apart from Unknown, the
 * last member with value 6.
 */
namespace DocuBoard.Contracts.SNMP.Enums
{
    public enum DeviceType
    {
        None,
        Computer,
        Printer,
        Router,
        Switch,
        Device,
        Unknown
    }
}
