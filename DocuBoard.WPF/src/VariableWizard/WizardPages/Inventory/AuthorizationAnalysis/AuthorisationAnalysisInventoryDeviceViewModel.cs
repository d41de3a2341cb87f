/*
 * Pairs an asset-management device with its operating-system text and a checkable state for the
 * inventory device list; only IsChecked notifies bindings, through Caliburn's Set.
 */
using System;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.AuthorizationAnalysis
{
    public class AuthorisationAnalysisInventoryDeviceViewModel : PropertyChangedBase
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
