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

        public static explicit operator CustomerWithOrder(AccountSearchItemDTO customer)
        {
            return new CustomerWithOrder { Customer = customer };
        }
    }
}
