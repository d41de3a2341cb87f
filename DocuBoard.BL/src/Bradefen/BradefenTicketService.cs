/*
 * Wraps calls to the Bradefen web service for asset-management notifications, helpdesks and their
 * lookup lists, addresses and contacts, so callers receive Result objects rather than raw
 * responses. Every method follows the same path. It reaches the service through the static
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance and hands CallAsync a lambda
 * that builds a request stamped with TicketManager.Ticket. It then awaits the response and
 * converts it. Methods returning one object convert with ToSingleResult, while those returning
 * lists or no data use ToResult. The class holds no state of its own, and the ticket is read again
 * on every call.
 */
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo.Common.Type;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.DataObjects;
using DocuBoard.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Each method builds a fresh Request, runs one web-service call and turns the response into a
    /// Result with ToResult. All methods except GetActiveHelpdeskPriorities log any exception and
    /// return it as a failed Result (FromException).
    /// </summary>
    public class BradefenTicketService : IBradefenTicketService
    {
        /// <summary>
        /// The notification travels as a second argument beside the request, not inside it, and the
        /// single DTO that comes back is wrapped with ToSingleResult.
        /// </summary>
        public async Task<Result<AssetManagementNotificationDTO>> SaveOrUpdateNotification(AssetManagementNotificationDTO notification)
        {
            try
            {
                // The request is built inside the lambda, so it and the ticket it carries are
                // created each time CallAsync invokes the lambda with the service proxy, not when
                // this method starts.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.SaveOrUpdateNotification(new global::Bradefen.Host.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }, notification));

                // Both the awaited call and this conversion sit inside the try, so an exception
                // from either one ends up in the catch below.
                return response.ToSingleResult();
            }
            catch (Exception ex)
            {
                // The exception is logged before it is wrapped, so the failure is recorded even if
                // the caller never inspects the returned Result.
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during saving or updating notification occurred.", ex);
                return Result<AssetManagementNotificationDTO>.FromException(ex);

            }
        }
        /// <summary>
        /// Same shape as SaveOrUpdateNotification, but customerId is the extra argument and a list
        /// is converted with ToResult; the id is forwarded without any range check, so zero or
        /// negative values reach the service unchanged.
        /// </summary>
        public async Task<Result<List<AssetManagementNotificationDTO>>> LoadNotificationsByCustomerId(int customerId)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetNotificationsByCustomerId(new global::Bradefen.Host.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }, customerId));

                return response.ToResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during saving or updating notification occurred.", ex);
                return Result<List<AssetManagementNotificationDTO>>.FromException(ex);

            }
        }
        /// <summary>
        /// Mirrors LoadNotificationsByCustomerId with the helpdesk id as the extra argument; only
        /// the service operation differs.
        /// </summary>
        public async Task<Result<List<AssetManagementNotificationDTO>>> LoadNotificationsByHelpdeskId(int helpdeskId)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetNotificationsByHelpdeskId(new global::Bradefen.Host.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }, helpdeskId));

                return response.ToResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during saving or updating notification occurred.", ex);
                return Result<List<AssetManagementNotificationDTO>>.FromException(ex);

            }
        }
        /// <summary>
        /// Unlike the notification lookups, the id goes in the Data field of a typed
        /// Request&lt;int&gt; instead of as a separate argument to the service method, and one
        /// HelpdeskDTO is returned through ToSingleResult.
        /// </summary>
        public async Task<Result<global::Bradefen.Data.WebServices.Sales.Support.HelpdeskDTO>> LoadHelpdesks(int helpdeskId)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetHelpdeskByI3D(new global::Bradefen.Host.Messages.Request<int>()
                {
                    Ticket = TicketManager.Ticket,
                    Data = helpdeskId
                }));

                return response.ToSingleResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during loading helpdesk occurred.", ex);
                return Result<global::Bradefen.Data.WebServices.Sales.Support.HelpdeskDTO>.FromException(ex);
            }
        }
        /// <summary>
        /// The device id string is passed through untouched, so a null or empty value is sent to
        /// the service as is.
        /// </summary>
        public async Task<Result<List<AssetManagementNotificationDTO>>> LoadNotificationsByDeviceId(string deviceId)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetNotificationsByDeviceId(new global::Bradefen.Host.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }, deviceId));

                return response.ToResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during loading notifications occurred.", ex);
                return Result<List<AssetManagementNotificationDTO>>.FromException(ex);

            }
        }


        /// <summary>
        /// Calls the same service operation as GetActiveHelpdeskPriorities further down; the
        /// difference is that this method turns exceptions into a logged, failed Result.
        /// </summary>
        public async Task<Result<List<BradefenConnectionHelpdeskPrioritiesDTO>>> LoadHelpdeskPriorities()
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetActiveHelpdeskPriorities(new global::Bradefen.Host.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }));

                return response.ToResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during helpdesk priorities loading.", ex);
                return Result<List<BradefenConnectionHelpdeskPrioritiesDTO>>.FromException(ex);
            }
        }

        /// <summary>
        /// Returns the active helpdesk types, converted and error-wrapped exactly like the other
        /// lookup loaders.
        /// </summary>
        public async Task<Result<List<BradefenConnectionHelpdeskTypeDTO>>> LoadHelpdeskTypes(BradefenConnectionHelpdeskTypeFilter filter)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetActiveHelpdeskTypes(new global::Bradefen.Host.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }));

                return response.ToResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during helpdesk priorities loading.", ex);
                return Result<List<BradefenConnectionHelpdeskTypeDTO>>.FromException(ex);
            }
        }

        /// <summary>
        /// The lookup loaders for priorities, types, categories and states differ only in service
        /// operation and DTO type, so any change to their error handling has to be repeated in each
        /// one.
        /// </summary>
        public async Task<Result<List<BradefenConnectionHelpdeskCategoryDTO>>> LoadHelpdeksCategories()
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetActiveHelpdeskCategories(new global::Bradefen.Host.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }));

                return response.ToResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during helpdesk priorities loading.", ex);
                return Result<List<BradefenConnectionHelpdeskCategoryDTO>>.FromException(ex);
            }
        }
        /// <summary>
        /// Loads the helpdesk states list with the ticket-only request used by the other lookups.
        /// </summary>
        public async Task<Result<List<BradefenConnectionHelpdeskStatusDTO>>> LoadHelpdeskStates()
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetHelpdesksStates(new global::Bradefen.Host.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }));

                return response.ToResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during helpdesk priorities loading.", ex);
                return Result<List<BradefenConnectionHelpdeskStatusDTO>>.FromException(ex);
            }
        }
        /// <summary>
        /// The address id is a second argument next to the ticket-only request, and the single
        /// AddressDTO is unwrapped with ToSingleResult.
        /// </summary>
        public async Task<Result<AddressDTO>> GetAddressByI3D(int addressId)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetAddressByI3D(new global::Bradefen.Host.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }, addressId));

                return response.ToSingleResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during address loading.", ex);
                return Result<AddressDTO>.FromException(ex);
            }
        }

        /// <summary>
        /// Same pattern as GetAddressByI3D, keyed by the contact id and returning one
        /// AddressContactDTO.
        /// </summary>
        public async Task<Result<AddressContactDTO>> GetAddressContactByI3D(int contactId)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetAddressContactByI3D(new global::Bradefen.Host.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }, contactId));

                return response.ToSingleResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during address contact loading.", ex);
                return Result<AddressContactDTO>.FromException(ex);
            }
        }

        /// <summary>
        /// This method has no try/catch. Because it is async, any exception from CallAsync or
        /// ToResult is stored in the returned Task and rethrown at the caller's await instead of
        /// becoming a failed Result.
        /// </summary>
        public async Task<Result<List<BradefenConnectionHelpdeskPrioritiesDTO>>> GetActiveHelpdeskPriorities()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.GetActiveHelpdeskPriorities(new global::Bradefen.Host.Messages.Request()
            {
                Ticket = TicketManager.Ticket
            }));

            return response.ToResult();
        }

        /// <summary>
        /// Returns the non-generic Result because closing yields no data; the id travels in
        /// Request&lt;int&gt;.Data, as in LoadHelpdesks.
        /// </summary>
        public async Task<Result> CloseHelpdesk(int helpdeskId)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srv => srv.CloseHelpdesk(new global::Bradefen.Host.Messages.Request<int>()
                {
                    Ticket = TicketManager.Ticket,
                    Data = helpdeskId
                }));

                // Here ToResult yields the plain Result that matches the method's return type.
                return response.ToResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Exception happend during closing helpdesk occurred.", ex);
                // The non-generic Result.FromException is used because this method carries no
                // value to wrap.
                return Result.FromException(ex);
            }
        }
    }
}
