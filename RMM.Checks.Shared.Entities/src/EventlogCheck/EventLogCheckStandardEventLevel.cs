/*
 * Event levels numbered like .NET StandardEventLevel, 0 to 5; Information is an alias of
 * Informational.
 */
namespace RMM.Checks.Shared.Entities.EventlogCheck
{
    public enum EventLogCheckStandardEventLevel
    {
        LogAlways = 0,
        Critical = 1,
        Error = 2,
        Warning = 3,
        Informational = 4,
        Verbose = 5,
        Information = Informational,
    }
}
