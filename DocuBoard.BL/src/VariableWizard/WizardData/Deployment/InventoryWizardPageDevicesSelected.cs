/*
 * Carries the asset management devices selected on an inventory wizard page.
 */
using Bradefen.Data.WebServices.Monitoring;
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    public class InventoryWizardPageDevicesSelected : IHaveVariableWizardData
    {
        public List<AssetManagementDeviceDTO> Devices { get; private set; }

        public InventoryWizardPageDevicesSelected(IList<AssetManagementDeviceDTO> devices)
        {
            // ToList copies the incoming devices into a new list, and only this class can replace
            // Devices later.
            Devices = devices.ToList();
        }
    }
}
