/*
 * Lists the connection information of devices to inventory for Hyper-V, as serializable wizard
 * data.
 */
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.HyperV
{
    [DataContract]
    public class HypervInventoryWizardData : IHaveVariableWizardData
    {
        public HypervInventoryWizardData(List<DeviceConnectionInformation> devicesToInventory)
        {
            // Stored by reference, so items added later to the caller's list also appear in
            // DevicesToInventory.
            DevicesToInventory = devicesToInventory;
        }

        [DataMember]
        public List<DeviceConnectionInformation> DevicesToInventory { get; }
    }
}
