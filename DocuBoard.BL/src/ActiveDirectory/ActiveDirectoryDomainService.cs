/*
 * Passes active directory domain saves, loads and deletes through the shared web service
 * connection. Each method wraps its argument in a Request that carries the current TicketManager
 * ticket, awaits CallAsync on the connection's BradefenWebServiceInstance, and turns the response
 * into a Result. The class keeps no state of its own.
 */
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Host.Messages;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using System.Threading.Tasks;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.ActiveDirectory
{
    public class ActiveDirectoryDomainService : IActiveDirectoryDomainService
    {
        public async Task<Result<AssetManagementDomainDTO>> SaveFullDomain(AssetManagementDomainDTO domain)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveFullDomain(new Request<AssetManagementDomainDTO>(domain) { Ticket = TicketManager.Ticket }));

            // ToSingleResult hands the caller one domain object as the typed result, built from
            // the service's answer.
            return response.ToSingleResult();
        }

        public async Task<Result<AssetManagementDomainDTO>> GetFullDomain(int domainI3D)
        {
            // domainI3D is the domain's key and is sent as the request's data.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetFullDomain(new Request<int>(domainI3D) { Ticket = TicketManager.Ticket }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// The key here belongs to a customer, not to a domain, and the answer carries no data.
        /// </summary>
        public async Task<Result> DeleteFullDomainByCustomerI3D(int customeri3D)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteFullDomainByCustomerI3D(new Request<int>(customeri3D) { Ticket = TicketManager.Ticket }));

            // ToResult turns the response into the untyped Result that the interface returns.
            return response.ToResult();
        }
    }
}
