/*
 * Wizard data for the customer selection page, holding the chosen customer and an optional SiteI3D
 * value.
 */
using DocuBoard.DataObjects.Entities;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    [DataContract]
    public class InventoryWizardPageCustomerSelected : IHaveVariableWizardData
    {
        public InventoryWizardPageCustomerSelected(CustomerWithOrder customer)
        {
            Customer = customer;
        }

        /// <summary>
        /// Only the constructor assigns the customer, through the private setter.
        /// </summary>
        [DataMember]
        public CustomerWithOrder Customer { get; private set; }
        /// <summary>
        /// Nullable and not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        [DataMember]
        public int? SiteI3D { get; set; }
    }
}
