/*
 * RAID controller vendor; Lsi aliases LSI, so both names parse to 1.
 */
namespace RMM.Checks.Shared.Entities.RaidControllerCheck
{
    public enum RaidControllerVendor
    {
        Adaptec = 0,
        LSI = 1,
        Lsi = LSI,
    }
}
