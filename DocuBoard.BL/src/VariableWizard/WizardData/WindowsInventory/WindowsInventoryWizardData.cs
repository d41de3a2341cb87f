/*
 * Bundles the devices to inventory with an InventorySpeedingUpParameter for a Windows inventory
 * run into one piece of wizard data. Both values are read-only after construction, though the
 * device list itself stays mutable.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DocuBoard.Contracts.Inventory.DataObjects;

namespace DocuBoard.BL.VariableWizard.WizardData.WindowsInventory
{
    [DataContract]
    public class WindowsInventoryWizardData : IHaveVariableWizardData
    {
        #region Properties

        [DataMember]
        public InventorySpeedingUpParameter InventorySpeedingUpParameter { get; }

        [DataMember]
        public List<DeviceConnectionInformation> DevicesToInventory { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Stores both arguments as given, without null checks.
        /// </summary>
        public WindowsInventoryWizardData(InventorySpeedingUpParameter inventorySpeedingUpParameter, List<DeviceConnectionInformation> devicesToInventory)
        {
            InventorySpeedingUpParameter = inventorySpeedingUpParameter;
            DevicesToInventory = devicesToInventory;
        }

        #endregion
    }
}
