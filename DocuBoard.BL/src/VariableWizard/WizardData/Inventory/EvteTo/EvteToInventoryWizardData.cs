/*
 * Holds the devices, with host and optional alternative login each, picked for an EvteTo inventory
 * run, passed on as wizard data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.EvteTo
{
    [DataContract]
    public class EvteToInventoryWizardData : IHaveVariableWizardData
    {
        #region Properties

        [DataMember]
        public List<DeviceConnectionInformation> DevicesToInventory { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps the caller's list itself, not a copy.
        /// </summary>
        public EvteToInventoryWizardData(List<DeviceConnectionInformation> devicesToInventory) => DevicesToInventory = devicesToInventory;

        #endregion
    }
}
