/*
 * Holds the device overview entries chosen for an antivirus inventory as wizard data; the
 * constructor stores the list, which stays replaceable through the setter.
 */
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard.WizardData.WindowsInventory.AntivirusInventory
{
    public class DevicesToInventoryWizardData : IHaveVariableWizardData
    {
        #region Constructors

        public DevicesToInventoryWizardData(List<AssetManagementDevicesOverviewDTO> devices) => Devices = devices;

        #endregion

        #region Properties

        public List<AssetManagementDevicesOverviewDTO> Devices { get; set; }

        #endregion
    }
}
