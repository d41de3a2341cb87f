using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Reads a customer's contact persons from the web service.
    /// </summary>
    public class ContactPersonService : IContactPersonService
    {
        public async Task<Result<List<ContactPersonDTO>>> GetAllContactPersonCustomerIdAsync(int customerI3D)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (x => x.GetAllContactPersonsByCustomerI3D(new Request(TicketManager.Ticket), customerI3D));
            return result.ToListResult();
        }
    }
}
