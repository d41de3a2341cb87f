using System.Collections.Generic;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using Caliburn.Micro;
using GarteRex.WebServices.Core.Entities.CveArea;

namespace DocuBoard.BL.VariableWizard.WizardData.SecurityIssues
{
    /// <summary>
    /// A device to analyse for security issues, with the issues and pending patches found for it.
    /// </summary>
    public class SecurityIssueListViewModel : PropertyChangedBase
    {
        private bool _isChecked;

        public AssetManagementDeviceDTO Device { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
        }

        public List<CveSecurityIssueDTO> Issues { get; set; }

        public List<AssetManagementPatchDTO> Patches { get; set; }
    }
}
