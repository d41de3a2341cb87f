/*
 * Holds the external system machines to inventory under Linux, as serializable wizard data.
 */
using DocuBoard.DataObjects.Entities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.Linux
{
    [DataContract]
    public class LinuxInventoryWizardData : IHaveVariableWizardData
    {
        public LinuxInventoryWizardData(List<ExternalSystemMachine> devicesToInventory)
        {
            // The list reference is kept, so the caller and this object see the same machines.
            DevicesToInventory = devicesToInventory;
        }

        [DataMember]
        public List<ExternalSystemMachine> DevicesToInventory { get; }
    }
}
