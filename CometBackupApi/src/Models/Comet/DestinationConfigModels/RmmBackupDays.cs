using System;

namespace CometBackupApi.Models.Comet.DestinationConfigModels
{
    /// <summary>Weekdays of a retention range as flags, stored as an int.</summary>
    [Flags]
    public enum RmmBackupDays
    {
        None = 0,
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64
    }
}
