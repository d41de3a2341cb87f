using System.ComponentModel;

namespace Bradefen.Interfaces.DocuBoard.AntiVirus
{
    /// <summary>
    /// What an antivirus policy exclusion matches; Description gives the display text.
    /// </summary>
    public enum AssetManagementAntivirusPolicyExclusionKindEnum
    {
        [Description("Prozessname")]
        ProcessName,

        [Description("Prozess und Aktivität")]
        ProcessAndActivity
    }
}
