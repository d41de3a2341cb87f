/*
 * Lists the connection information of devices whose IIS data is to be inventoried, as serializable
 * wizard data.
 */
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.IIS
{
    [DataContract]
    public class IISInventoryWizardData : IHaveVariableWizardData
    {
        public IISInventoryWizardData(List<DeviceConnectionInformation> devicesToInventory)
        {
            // The list is shared with the caller, not copied.
            DevicesToInventory = devicesToInventory;
        }

        [DataMember]
        public List<DeviceConnectionInformation> DevicesToInventory { get; }
    }
}
