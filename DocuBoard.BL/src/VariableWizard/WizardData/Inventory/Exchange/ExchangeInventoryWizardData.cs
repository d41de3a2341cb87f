/*
 * Carries the connection information of devices whose Exchange data is to be inventoried. Two
 * switches set whether postbox rights and postbox folders are also read.
 */
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.Exchange
{
    [DataContract]
    public class ExchangeInventoryWizardData : IHaveVariableWizardData
    {
        /// <summary>
        /// All three values are set once here. The list is kept by reference, and both flags stay
        /// fixed because they have no setters.
        /// </summary>
        public ExchangeInventoryWizardData(List<DeviceConnectionInformation> devicesToInventory,bool getRightsOfPostboxes, bool getPostboxFolders)
        {
            DevicesToInventory = devicesToInventory;
            GetRightsOfPostboxes = getRightsOfPostboxes;
            GetPostboxFolders = getPostboxFolders;
        }

        [DataMember]
        public List<DeviceConnectionInformation> DevicesToInventory { get; }
        [DataMember]
        public bool GetRightsOfPostboxes { get; }
        [DataMember]
        public bool GetPostboxFolders { get; }
    }
}
