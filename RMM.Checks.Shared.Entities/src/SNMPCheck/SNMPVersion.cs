/*
 * SNMP version choice; numbers start at zero, so V3 equals 2.
 */
namespace RMM.Checks.Shared.Entities.SNMPCheck
{
    public enum SNMPVersion
    {
        V1 = 0,
        V2 = 1,
        V3 = 2,
    }
}
