/*
 * Forwards app group customer administration requests to a remote web service and turns the
 * replies into Result objects for callers. Every method takes the same path: it builds a new
 * Request from the current TicketManager.Ticket, sends it with the caller's filter, list or
 * settings object through CallAsync on the shared BradefenWebServiceInstance, and converts the
 * awaited reply with an extension method. The class keeps no state of its own, so its calls need
 * no set order; they share only the singleton connection and the ticket. Three record kinds each
 * get a get, save-or-update and delete operation: customer lists, customer assignments, and
 * list-to-app-group assignments. One settings object gets a read and an update.
 */
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration;
using TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment;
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
    /// Each operation is a thin wrapper, so a new one means repeating the same call, ticket and
    /// conversion pattern.
    /// </summary>
    public class AppGroupCustomerAdministrationService : IAppGroupCustomerAdministrationService
    {
        /// <summary>
        /// The ticket is read when the method runs rather than stored, so each request carries
        /// whatever ticket TicketManager holds at that moment.
        /// </summary>
        public async Task<Result<List<AppGroupCustomerListDTO>>> GetAppGroupCustomerListsByFilter(AppGroupCustomerListFilter filter)
        {
            // The lambda passed to CallAsync chooses which remote operation is invoked and with
            // which arguments.
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.GetAppGroupCustomerListsByFilter
                    (new Request(TicketManager.Ticket), filter));
            // ToListResult wraps the reply in a Result holding a list, which matches the declared
            // return type.
            return result.ToListResult();
        }

        /// <summary>
        /// The whole list goes out in a single request, and the returned list is built from the
        /// service's reply rather than from listToSave.
        /// </summary>
        public async Task<Result<List<AppGroupCustomerListDTO>>> SaveOrUpdateAppGroupCustomerLists(List<AppGroupCustomerListDTO> listToSave)
        {
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.SaveOrUpdateAppGroupCustomerLists
                    (new Request(TicketManager.Ticket), listToSave));
            return result.ToListResult();
        }

        /// <summary>
        /// Deletes go through ToResult and return a plain Result, so no records come back, only the
        /// outcome.
        /// </summary>
        public async Task<Result> DeleteAppGroupCustomerListsByFilter(AppGroupCustomerListFilter filter)
        {
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.DeleteAppGroupCustomerListsByFilter
                    (new Request(TicketManager.Ticket), filter));
            return result.ToResult();
        }

        /// <summary>
        /// The same get, save-or-update and delete trio as above, here for customer assignments,
        /// using its own filter type.
        /// </summary>
        public async Task<Result<List<AppGroupCustomerAssignmentDTO>>> GetAppGroupCustomerAssignmentsByFilter(AppGroupCustomerAssignmentFilter filter)
        {
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.GetAppGroupCustomerAssignmentsByFilter
                    (new Request(TicketManager.Ticket), filter));
            return result.ToListResult();
        }

        public async Task<Result<List<AppGroupCustomerAssignmentDTO>>> SaveOrUpdateAppGroupCustomerAssignments(List<AppGroupCustomerAssignmentDTO> listToSave)
        {
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.SaveOrUpdateAppGroupCustomerAssignments
                    (new Request(TicketManager.Ticket), listToSave));
            return result.ToListResult();
        }

        public async Task<Result> DeleteAppGroupCustomerAssignmentsByFilter(AppGroupCustomerAssignmentFilter filter)
        {
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.DeleteAppGroupCustomerAssignmentsByFilter
                    (new Request(TicketManager.Ticket), filter));
            return result.ToResult();
        }

        /// <summary>
        /// The same trio again, here for links between customer lists and app groups.
        /// </summary>
        public async Task<Result<List<AppGroupCustomerListToAppGroupAssignmentDTO>>> GetAppGroupCustomerListToAppGroupAssignmentsByFilter(AppGroupCustomerListToAppGroupAssignmentFilter filter)
        {
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.GetAppGroupCustomerListToAppGroupAssignmentsByFilter
                    (new Request(TicketManager.Ticket), filter));
            return result.ToListResult();
        }

        public async Task<Result<List<AppGroupCustomerListToAppGroupAssignmentDTO>>> SaveOrUpdateAppGroupCustomerListToAppGroupAssignments(List<AppGroupCustomerListToAppGroupAssignmentDTO> listToSave)
        {
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.SaveOrUpdateAppGroupCustomerListToAppGroupAssignments
                    (new Request(TicketManager.Ticket), listToSave));
            return result.ToListResult();
        }

        public async Task<Result> DeleteAppGroupCustomerListToAppGroupAssignmentsByFilter(AppGroupCustomerListToAppGroupAssignmentFilter filter)
        {
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.DeleteAppGroupCustomerListToAppGroupAssignmentsByFilter
                    (new Request(TicketManager.Ticket), filter));
            return result.ToResult();
        }

        /// <summary>
        /// This request carries only the ticket, and ToSingleResult wraps one settings object
        /// instead of a list.
        /// </summary>
        public async Task<Result<CustomerAdministrationSettingsDTO>> GetCustomerAdministrationSettings()
        {
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.GetCustomerAdministrationSettings
                    (new Request(TicketManager.Ticket)));
            return result.ToSingleResult();
        }

        /// <summary>
        /// The update returns a plain Result without the stored settings, so callers who need them
        /// must call GetCustomerAdministrationSettings again.
        /// </summary>
        public async Task<Result> UpdateCustomerAdministrationSettings(CustomerAdministrationSettingsDTO setting)
        {
            var result = await  ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                    (ptds => ptds.UpdateCustomerAdministrationSettings
                    (new Request(TicketManager.Ticket), setting));
            return result.ToResult();
        }
    }
}
