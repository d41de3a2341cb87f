/*
 * Declares asynchronous operations for helpdesk tickets. They save and load notifications by
 * customer, helpdesk or device id, read the helpdesk lookup lists (priorities, types, categories,
 * states), fetch one address or address contact by id, and close a helpdesk. Every member returns
 * a Task of Result, carrying a payload wherever data comes back.
 */
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;
using AddressDTO = Bradefen.Data.WebServices.Sales.Customers.AddressDTO;
using AddressContactDTO = Bradefen.Data.WebServices.Sales.Customers.AddressContactDTO;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IBradefenTicketService
    {
        Task<Result<AssetManagementNotificationDTO>> SaveOrUpdateNotification(AssetManagementNotificationDTO notification);
        Task<Result<List<AssetManagementNotificationDTO>>> LoadNotificationsByCustomerId(int customerId);
        Task<Result<List<AssetManagementNotificationDTO>>> LoadNotificationsByHelpdeskId(int helpdeskId);
        /// <summary>
        /// The global:: prefix is required because, inside namespace DocuBoard.Contracts.Bradefen,
        /// a plain Bradefen would resolve to that namespace rather than the root one. It yields a
        /// single helpdesk, not a list.
        /// </summary>
        Task<Result<global::Bradefen.Data.WebServices.Sales.Support.HelpdeskDTO>> LoadHelpdesks(int helpdeskId);
        Task<Result<List<AssetManagementNotificationDTO>>> LoadNotificationsByDeviceId(string deviceId);

        Task<Result<List<BradefenConnectionHelpdeskPrioritiesDTO>>> LoadHelpdeskPriorities();
        /// <summary>
        /// Of the lookup loads, only the type list takes a filter.
        /// </summary>
        Task<Result<List<BradefenConnectionHelpdeskTypeDTO>>> LoadHelpdeskTypes(BradefenConnectionHelpdeskTypeFilter filter);
        Task<Result<List<BradefenConnectionHelpdeskCategoryDTO>>> LoadHelpdeksCategories();
        Task<Result<List<BradefenConnectionHelpdeskStatusDTO>>> LoadHelpdeskStates();

        Task<Result<AddressDTO>> GetAddressByI3D(int addressId);
        Task<Result<AddressContactDTO>> GetAddressContactByI3D(int contactId);

        Task<Result<List<BradefenConnectionHelpdeskPrioritiesDTO>>> GetActiveHelpdeskPriorities();

        /// <summary>
        /// Closes the helpdesk (ticket) with the given I3D.
        /// </summary>
        Task<Result> CloseHelpdesk(int helpdeskId);
    }
}
