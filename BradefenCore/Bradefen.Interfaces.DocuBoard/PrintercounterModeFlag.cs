using System;

namespace Bradefen.Interfaces.DocuBoard
{
    /// <summary>
    /// The printer counter modes of a device as one stored flag value (see PrinterCounterHelper).
    /// </summary>
    [Flags]
    public enum PrintercounterModeFlag
    {
        MonoCounter = 1,
        ColorCounter = 2,
        CombinedCounter = 4,
        TonerLevel = 8
    }
}
