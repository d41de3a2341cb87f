using System.ComponentModel;

namespace RMM.Checks.Shared.Entities.Antivirus
{
    /// <summary>
    /// Threat Type
    /// </summary>
    public enum ThreatType
    {
        /// <summary>
        /// Known Bad
        /// </summary>
        [Description("Known Bad")]
        KnownBad = 0,
        /// <summary>
        /// Behavior
        /// </summary>
        [Description("Behavior")]
        Behavior = 1,
        /// <summary>
        /// Unknown
        /// </summary>
        [Description("Unknown")]
        Unknown = 2,
        /// <summary>
        /// Known Good
        /// </summary>
        [Description("Known Good")]
        KnownGood = 3,
        /// <summary>
        /// NRI (non reinfection inhibitor)
        /// </summary>
        [Description("NRI")]
        NRI = 4,
    }
}
