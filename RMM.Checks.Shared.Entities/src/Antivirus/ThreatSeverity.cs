using System.ComponentModel;

namespace RMM.Checks.Shared.Entities.Antivirus
{
    /// <summary>
    /// Threat severity
    /// </summary>
    public enum ThreatSeverity
    {
        /// <summary>
        /// Unknown severity
        /// </summary>
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Low severity
        /// </summary>
        [Description("Low")]
        Low = 1,

        /// <summary>
        /// Moderate severity
        /// </summary>
        [Description("Moderate")]
        Moderate = 2,

        /// <summary>
        /// High severity
        /// </summary>
        [Description("High")]
        High = 4,

        /// <summary>
        /// Severe severity
        /// </summary>
        [Description("Severe")]
        Severe = 5,
    }
}
