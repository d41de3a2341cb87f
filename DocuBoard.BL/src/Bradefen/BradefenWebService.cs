/*
 * Wraps calls to the Bradefen web service as awaitable methods that each return a Result. Every
 * method goes through the shared
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance, passing a lambda that picks
 * the remote operation, then converts the response with ToSingleResult or ToResult. Most methods
 * build their own request and fill its Ticket from TicketManager.Ticket, which is read at the
 * moment of the call. CreateBradefenConfigDb instead forwards the caller's request unchanged. The
 * class keeps no state of its own, so its methods can be called in any order.
 */
using System.Threading.Tasks;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    public class BradefenWebService : IBradefenWebService
    {
        public async Task<Result<global::Bradefen.Interfaces.Repositories.Administration.BradefenConfigDb.BradefenConfigDbResult>> IsBradefenConfigDbAvailable()
        {
            // The request is typed on int, but its Data is never set, so it goes out as the
            // default 0 with only the Ticket filled in.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.IsBradefenConfigDbAvailable(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket }));

            return response.ToSingleResult();
        }

        public async Task<Result<global::Bradefen.Interfaces.Repositories.Administration.BradefenConfigDb.BradefenConfigDbResult>> CreateBradefenConfigDb(global::Bradefen.Host.RestRequests.CreateBradefenConfigDbRequest request)
        {
            // No ticket is added here: the request is sent exactly as the caller built it, so the
            // caller must set anything the service expects.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateBradefenConfigDb(request));

            return response.ToSingleResult();
        }

        public async Task<Result<bool>> IsHotlineMasterKeyAvailable()
        {
            // The payload is a fresh, empty IsHotlineMasterKeyAvailableRequest, and the bool
            // result comes back from the service.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.IsHotlineMasterKeyAvailable(new global::Bradefen.Host.Messages.Request<TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager.IsHotlineMasterKeyAvailableRequest>
            {
                Ticket = TicketManager.Ticket,
                Data = new TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager.IsHotlineMasterKeyAvailableRequest()
            }));

            return response.ToSingleResult();
        }

        public async Task<Result> SetHotlineMasterKey(string masterKey)
        {
            // The ticket and the payload are passed as separate arguments. The
            // credential's user name is empty, and only its password part carries the master key.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SetHotlineMasterKey(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket,
            },
            new TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager.SetHotlineMasterKeyRequest
            {
                Credential = new System.Net.NetworkCredential("", masterKey)
            }));

            return response.ToResult();
        }

        public async Task<Result<string>> GetWebServiceVersion()
        {
            // The remote operation is spelled GetWebserviceVersion, and this wrapper exposes it
            // under a different casing.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWebserviceVersion(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));

            return response.ToSingleResult();
        }

        public async Task<Result<string>> GetProductId()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetProductID(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));

            return response.ToSingleResult();
        }
    }
}
