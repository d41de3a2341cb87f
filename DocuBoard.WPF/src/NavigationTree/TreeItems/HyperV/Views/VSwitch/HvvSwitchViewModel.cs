/*
 * Wraps one virtual switch DTO for a detail screen. Initialize assigns it through SwitchDto, whose
 * setter raises change notification so the screen's bindings refresh.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Views.VSwitch
{
    public class HvvSwitchViewModel : Screen
    {
        private Bradefen.Data.WebServices.Monitoring.AssetManagementHVVirtualSwitchDTO _switchDto;

        public AssetManagementHVVirtualSwitchDTO SwitchDto
        {
            get { return _switchDto; }
            set
            {
                // The setter does not compare values, so assigning the same DTO again still
                // notifies.
                _switchDto = value; 
                NotifyOfPropertyChange();
            }
        }

        public void Initialize(AssetManagementHVVirtualSwitchDTO switchDto)
        {
            SwitchDto = switchDto;
        }
    }
}
