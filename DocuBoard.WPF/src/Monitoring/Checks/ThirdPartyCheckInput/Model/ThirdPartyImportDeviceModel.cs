using System.Collections.ObjectModel;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.AgentConfig;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.DscConfig;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.Model
{
    /// <summary>
    /// One device of the import with its deserialized third-party configurations and the checks
    /// and jobs read from them.
    /// </summary>
    public class ThirdPartyImportDeviceModel : PropertyChangedBase
    {
        private bool _isSelected;

        public AssetManagementDeviceDTO Device { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value);
        }

        public AgentConfiguration AgentConfig { get; set; }

        public _247Checks _247Config { get; set; }

        public DscChecks DscConfig { get; set; }

        public XmlObjectConversion.StConfig.StConfig StConfig { get; set; }

        public ObservableCollection<ThirdPartyImportCheckModel> ImportChecks { get; } = new ObservableCollection<ThirdPartyImportCheckModel>();

        public ObservableCollection<ThirdPartyImportJobModel> ImportJobs { get; } = new ObservableCollection<ThirdPartyImportJobModel>();
    }
}
