/*
 * Health result; a zero or unset value reads as Unknown.
 */
namespace RMM.Checks.Shared.Entities.SmartCheck
{
    public enum HealthStatus
    {
        Unknown = 0,
        Good = 1,
        Caution = 2,
        Bad = 3,
    }
}
