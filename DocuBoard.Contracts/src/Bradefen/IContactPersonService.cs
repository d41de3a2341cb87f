using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Supplies the contact persons of a customer.
    /// </summary>
    public interface IContactPersonService
    {
        Task<Result<List<ContactPersonDTO>>> GetAllContactPersonCustomerIdAsync(int customerI3D);
    }
}
