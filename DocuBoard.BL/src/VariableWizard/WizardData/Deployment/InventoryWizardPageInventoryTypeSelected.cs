/*
 * Records, as serializable wizard data, whether the chosen inventory type is agentless.
 */
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    [DataContract]
    public class InventoryWizardPageInventoryTypeSelected : IHaveVariableWizardData
    {
        public InventoryWizardPageInventoryTypeSelected(bool isAgentLess)
        {
            IsAgentLess = isAgentLess;
        }

        /// <summary>
        /// The public setter lets the flag change after construction.
        /// </summary>
        [DataMember]
        public bool IsAgentLess { get; set; }
    }
}
