/*
 * Serializable record of a customer's identifier and name; only the two DataMember properties take
 * part in data-contract serialization.
 */
using System.Runtime.Serialization;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.WPF.Views.InventoryWizard.Shared.CustomerSelection
{
    [DataContract]
    internal class LastSelectedCustomer : ILocalInformation
    {
        [DataMember] public int CustomerI3D { get; set; }
        [DataMember] public string CustomerName { get; set; }
    }
}
