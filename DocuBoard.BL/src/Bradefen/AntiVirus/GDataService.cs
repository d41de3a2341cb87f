/*
 * Reads and writes antivirus business accounts, EULA acceptance, a per-customer reference number
 * and active device counts by forwarding each call to a remote web service through a shared
 * connection singleton. The class holds no state of its own. Each reply is mapped by ToListResult,
 * ToSingleResult or AsResult, chosen by whether a list, a single value or no payload is expected.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.AntiVirus
{
    /// <summary>
    /// Thin wrapper over the Bradefen web service. Each method sends a new request carrying the
    /// session ticket and converts the reply into a Result.
    /// </summary>
    public class GDataService : IGDataService
    {
        /// <summary>
        /// The filter goes to the service as a second argument beside the request, and any
        /// filtering happens remotely.
        /// </summary>
        public async Task<Result<List<GDataBusinessAccountDTO>>> GetBusinessAccounts(GDataBusinessAccountFilter filter)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetGDataBusinessAccounts(new global::Bradefen.Host.Messages.Request
            {
                // The ticket is read from TicketManager when the call is made, so a ticket set
                // later applies to the next call.
                Ticket = TicketManager.Ticket
            }, filter));

            return result.ToListResult();
        }

        /// <summary>
        /// Sends the whole list in one call. The returned list comes from the service reply, not
        /// from the accounts passed in.
        /// </summary>
        public async Task<Result<List<GDataBusinessAccountDTO>>> SaveOrUpdateBusinessAccounts(List<GDataBusinessAccountDTO> accounts)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAndUpdateGDataBusinessAccounts(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket
            }, accounts));

            return result.ToListResult();
        }

        public async Task<Result<GDataEulaAccepted>> GetGDataEulaAccepted()
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetGDataEulaAccepted(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket
            }));

            return result.ToSingleResult();
        }

        /// <summary>
        /// AsResult gives only success or failure, with no payload.
        /// </summary>
        public async Task<Result> SetGDataEulaAccepted(GDataEulaAccepted eulaAccepted)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SetGDataEulaAccepted(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket
            }, eulaAccepted));

            return result.AsResult();
        }

        /// <summary>
        /// The service call looks up the sub-agreement ID for this customer ID, and that string is
        /// returned as the reference number.
        /// </summary>
        public async Task<Result<string>> GetGDataReferenceNumber(int customerI3D)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetGDataSubAgreementIDByCustomerID(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket
            }, customerI3D));

            return result.ToSingleResult();
        }

        public async Task<Result<GDataActiveDeviceCounts>> GetGDataActiveDeviceCounts()
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetGDataActiveDeviceCounts(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket
            }));
            return result.ToSingleResult();
        }

    }
}
