using Bradefen.Data.WebServices.Accounts;
using System.Runtime.Serialization;

namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// The customer chosen in a wizard, as the account search returned it.
    /// </summary>
    [DataContract]
    public class CustomerWithOrder
    {
        [DataMember]
        public AccountSearchItemDTO Customer { get; set; }

        public static implicit operator CustomerWithOrder(AccountSearchItemDTO customer)
        {
            return customer == null ? null : new CustomerWithOrder { Customer = customer };
        }
    }
}
