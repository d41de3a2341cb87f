using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.Model
{
    /// <summary>
    /// One check read from a third-party configuration, shown as a row of the import list.
    /// </summary>
    public class ThirdPartyImportCheckModel : PropertyChangedBase
    {
        private bool _isSelected;

        public string CheckName { get; set; }

        public MonCheckType CheckType { get; set; }

        public BaseCheck Check { get; set; }

        public string Configuration { get; set; }

        public string HintText { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value);
        }

        public bool IsSelectionEnabled { get; set; }

        public ConfigType ConfigType { get; set; }
    }
}
