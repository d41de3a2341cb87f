/*
 * Holds one device row for the authorization analysis: a device record, its operating-system text,
 * and a check flag whose setter raises PropertyChanged only when the value changes.
 */
using System;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.AuthorizationAnalysis
{
    public class AuthorisationAnalysisDeviceViewModel : PropertyChangedBase
    {
        private bool _isChecked;
        
        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
        }
        
        public AssetManagementDeviceDTO Device { get; set; }

        public String OsString { get; set; }
     }
}
