/*
 * Asks the Bradefen web service, through the shared connection instance, whether the current
 * ticket belongs to a Bradefen customer, and returns the service's answer as a Result.
 */
namespace DocuBoard.BL.Bradefen;

using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Contracts;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.DataObjects;

public class CustomerFromProductService : ICustomerFromProductService
{
    public async Task<Result<bool>> IsBradefenCustomer()
    {
        // The request carries only TicketManager's ticket, which is read each time this method
        // runs.
        var bradefenResponse = await ConnectionGenericRestfulService
            .Instance.BradefenWebServiceInstance.CallAsync(client =>
                client.IsBradefenCustomer(
                    new()
                    {
                        Ticket = TicketManager.Ticket,
                    }),
                    null);

        return bradefenResponse.ToSingleResult();
    }
}
