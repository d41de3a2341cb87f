using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using RMM.Checks.Shared.Entities.Antivirus;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.AntivirusCheck
{
    /// <summary>
    /// Model for the antivirus check.
    /// </summary>
    public class AntivirusCheckThreatModel : PropertyChangedBase
    {
        /// <summary>
        /// Check result.
        /// </summary>
        private AntivirusCheckThreatResult _checkThreatResult;

        /// <summary>
        /// Antivirus threat.
        /// </summary>
        private AntivirusThreatDTO _antivirusThreat;

        /// <summary>
        /// Gets or sets the value of CheckThreatResult.
        /// </summary>
        public AntivirusCheckThreatResult CheckThreatResult
        {
            // The raw check result is paired with its matching service DTO so a grid row can show
            // both.
            get => _checkThreatResult;
            set => Set(ref _checkThreatResult, value);
        }

        /// <summary>
        /// Gets or sets the value of AntivirusThreat.
        /// </summary>
        public AntivirusThreatDTO AntivirusThreat
        {
            get => _antivirusThreat;
            set => Set(ref _antivirusThreat, value);
        }
    }
}
