/*
 * Holds the IP range text for a network discovery run as wizard data; the text is stored unchecked
 * and stays settable.
 */
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory
{
    [DataContract]
    public class NetworkDiscoveryWizardData : IHaveVariableWizardData
    {
        #region Properties

        [DataMember]
        public string IpRange { get; set; }

        #endregion

        #region Constructors

        public NetworkDiscoveryWizardData(string ipRange) => IpRange = ipRange;

        #endregion
    }
}
