/*
 * Holds the devices, with host and optional alternative login each, picked for a Mac inventory
 * run, passed on as wizard data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;

namespace DocuBoard.BL.VariableWizard.WizardData.MacInventory
{
    [DataContract]
    public class MacInventoryWizardData : IHaveVariableWizardData
    {
        #region Properties

        [DataMember]
        public List<DeviceConnectionInformation> DevicesToInventory { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps the caller's list itself, not a copy.
        /// </summary>
        public MacInventoryWizardData(List<DeviceConnectionInformation> devicesToInventory) => DevicesToInventory = devicesToInventory;

        #endregion
    }
}
