/*
 * Gives client code access to the driver depot data (driver categories, drivers, types, versions,
 * models, operating systems and their assignments) by passing each call on to the remote Bradefen
 * web service through
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync. Every method
 * builds its request inside the lambda given to CallAsync, stamps it with TicketManager.Ticket,
 * adds the filter, entity, list or flag from its argument, awaits the call and converts the reply.
 * Methods returning lists convert through ToResult<T>, single-entity saves through ToSingleResult,
 * and calls returning no data through plain ToResult. The class holds no state; its only shared
 * inputs are the connection singleton and the ticket.
 */
using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.DriverDepot
{
    /// <summary>
    /// Has no fields or constructor, so any two instances behave the same; filtering, saving,
    /// scanning and deleting all happen on the server.
    /// </summary>
    public class DriverDepotService : IDriverDepotService
    {
        /// <summary>
        /// Passes the filter on unchanged with no local check, so any filter, null included,
        /// reaches the server as given.
        /// </summary>
        public async Task<Result> DeleteDriverDepotDriverCategoriesByFilter(DriverDepotDriverCategoryFilter filter)
        {
            // The request is built inside the lambda, so TicketManager.Ticket is read when
            // CallAsync runs the lambda, not when this method is entered; the same holds for every
            // method below.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.DeleteDriverDepotDriverCategoriesByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.DeleteDriverDepotDriverCategoriesByFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult();

        }

        /// <summary>
        /// The whole list goes out in one request rather than one call per category, and the reply
        /// is converted into a list result.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotDriverCategoryDTO>>> SaveOrUpdateDriverDepotDriverCategories(List<AssetManagementDriverDepotDriverCategoryDTO> categories)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveOrUpdateDriverDepotDriverCategories(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.SaveOrUpdateDriverDepotDriverCategoriesRequest
                {
                    Ticket = TicketManager.Ticket,
                    Categories = categories
                }))).ToResult<AssetManagementDriverDepotDriverCategoryDTO>();
        }

        /// <summary>
        /// Returns the categories matching the filter; the filtering is done by the server, not
        /// locally.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotDriverCategoryDTO>>> GetDriverDepotDriverCategoriesByFilter(DriverDepotDriverCategoryFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetDriverDepotDriverCategoriesByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.GetDriverDepotDriverCategoriesByFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult<AssetManagementDriverDepotDriverCategoryDTO>();
        }

        /// <summary>
        /// Returns the drivers matching the filter as a list result, with the filter passed on as
        /// given.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotDriverDTO>>> GetDriverDepotDriversByFilter(DriverDepotDriverFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetDriverDepotDriversByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.GetDriverDepotDriversByFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult<AssetManagementDriverDepotDriverDTO>();
        }

        /// <summary>
        /// Saves one driver and converts the reply with ToSingleResult, so the caller gets one DTO
        /// rather than a list.
        /// </summary>
        public async Task<Result<AssetManagementDriverDepotDriverDTO>> SaveOrUpdateDriverDepotDriver(AssetManagementDriverDepotDriverDTO toSave)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveOrUpdateDriverDepotDriver(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.SaveOrUpdateDriverDepotDriverRequest
                {
                    Ticket = TicketManager.Ticket,
                    Driver = toSave
                }))).ToSingleResult();
        }

        /// <summary>
        /// Deletes every driver the server matches with the filter; the Result carries only success
        /// or failure, no deleted rows.
        /// </summary>
        public async Task<Result> DeleteDriverDepotDriversByFilter(DriverDepotDriverFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.DeleteDriverDepotDriversByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.DeleteDriverDepotDriversByFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult();

        }

        /// <summary>
        /// The public name says TypList while the service operation it calls is
        /// GetDriverDepotTypsByFilter; both refer to the same query.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotTypDTO>>> GetDriverDepotTypListByFilter(DriverDepotTypFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetDriverDepotTypsByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.GetDriverDepotTypsByFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult<AssetManagementDriverDepotTypDTO>();
        }

        /// <summary>
        /// The request carries only the ticket, so which types are scanned and saved is decided by
        /// the server; the types come back as a list result.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotTypDTO>>> ScanAndSaveDriverDepotTyp()
        {
            // The global:: prefix is needed because this file sits in namespace
            // DocuBoard.BL.Bradefen.DriverDepot, where a bare Bradefen.Host would be looked up under
            // DocuBoard.BL.Bradefen first.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.AssetManagementScanAndSaveDriverDepotTyp(
                new global::Bradefen.Host.Messages.Request
                {
                    Ticket = TicketManager.Ticket,
                }))).ToResult<AssetManagementDriverDepotTypDTO>();
        }

        /// <summary>
        /// Unlike the other delete methods, the converted Result is checked before being returned.
        /// </summary>
        public async Task<Result> DeleteDriverDepotTypByFilter(DriverDepotTypFilter filter)
        {
            Result result = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.DeleteDriverDepotTypByFilter(
                new DeleteDriverDepotTypFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult();

            // On success a fresh Result.AsSuccess() is returned in place of the converted one, so
            // the caller gets a plain success built here rather than the Result converted from the
            // reply.
            if (result.IsSuccess)
            {
                return Result.AsSuccess();
            }

            // On failure the converted Result is returned unchanged, so the error it carries
            // reaches the caller.
            return result;
        }

        /// <summary>
        /// Sends all types in one SaveOrUpdateDriverDepotTypListRequest and converts the reply into
        /// a list of type DTOs.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotTypDTO>>> SaveOrUpdateDriverDepotTypList(List<AssetManagementDriverDepotTypDTO> typs)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveOrUpdateDriverDepotTypList(
                new SaveOrUpdateDriverDepotTypListRequest
                {
                    Ticket = TicketManager.Ticket,
                    Typs = typs
                }))).ToResult<AssetManagementDriverDepotTypDTO>();
        }

        /// <summary>
        /// Reads type-to-version assignments matching the filter; AssignDriverDepotTypToVersion
        /// below creates them.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotTypToVersionDTO>>> GetDriverDepotTypToVersionAssignments(DriverDepotTypToVersionFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetDriverDepotTypToVersionAssignments(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.GetDriverDepotTypToVersionAssignmentsRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult<AssetManagementDriverDepotTypToVersionDTO>();
        }

        /// <summary>
        /// The caller's request object is not sent itself; a new one is built from it.
        /// </summary>
        public async Task<Result> AssignDriverDepotTypToVersion(TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.AssetManagementAssignDriverDepotTypToVersionRequest request)
        {
            // The new request gets the current TicketManager.Ticket and the caller's VersionId; no
            // other property of the passed-in request is copied.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.AssetManagementAssignDriverDepotTypToVersion(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.AssetManagementAssignDriverDepotTypToVersionRequest
                {
                    Ticket = TicketManager.Ticket,
                    VersionId = request.VersionId,
                }));

            // The reply is converted with plain ToResult, so no assignment data is returned to the
            // caller.
            return result.ToResult();
        }

        /// <summary>
        /// Takes no arguments: the request carries only the ticket, so which models get which type
        /// is decided entirely by the server.
        /// </summary>
        public async Task<Result> AutoAssignAllModelWithTyp()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.AssetManagementAutoAssignAllModelWithTyp(
                new global::Bradefen.Host.Messages.Request
                {
                    Ticket = TicketManager.Ticket
                }));

            return response.ToResult();
        }

        /// <summary>
        /// The public name differs from the service operation it calls,
        /// AssetManagementGetDriverDepotTypToModelFromFilter; both return type-to-model assignments
        /// for a filter.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotTypToModelDTO>>> GetDriverDepotTypToModelAssignments(DriverDepotTypToModelFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.AssetManagementGetDriverDepotTypToModelFromFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.AssetManagementGetDriverDepotTypToModelFromFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult<AssetManagementDriverDepotTypToModelDTO>();
        }

        /// <summary>
        /// Returns the driver versions matching the filter, passed on as given, as a list result.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotDriverVersionDTO>>> GetDriverDepotDriverVersionsByFilter(DriverDepotDriverVersionFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetDriverDepotDriverVersionsByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.GetDriverDepotDriverVersionsByFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult<AssetManagementDriverDepotDriverVersionDTO>();
        }

        /// <summary>
        /// As in AssignDriverDepotTypToVersion, a new request is built instead of forwarding the
        /// caller's one.
        /// </summary>
        public async Task<Result<AssetManagementDriverDepotDriverVersionDTO>> SaveOrUpdateDriverDepotDriverVersion(TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.AssetManagementSaveOrUpdateDriverDepotDriverVersionRequest request)
        {
            // Only Version is taken from the caller's request; the ticket always comes from
            // TicketManager, whatever the passed-in request holds.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveOrUpdateDriverDepotDriverVersion(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.AssetManagementSaveOrUpdateDriverDepotDriverVersionRequest
                {
                    Ticket = TicketManager.Ticket,
                    Version = request.Version,
                }));

            // ToSingleResult turns the reply into one version DTO rather than a list.
            return result.ToSingleResult();
        }

        /// <summary>
        /// Removes the driver versions the server matches with the filter and reports only success
        /// or failure.
        /// </summary>
        public async Task<Result> DeleteDriverDepotDriverVersionByFilter(DriverDepotDriverVersionFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.DeleteDriverDepotDriverVersionByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.DeleteDriverDepotDriverVersionByFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult();

        }

        /// <summary>
        /// Returns the models matching the filter as a list result.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotModelDTO>>> GetDriverDepotModelByFilter(DriverDepotModelFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetDriverDepotModelByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.GetDriverDepotModelByFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult<AssetManagementDriverDepotModelDTO>();
        }

        /// <summary>
        /// Saves a single model; the reply is converted into one DTO with ToSingleResult.
        /// </summary>
        public async Task<Result<AssetManagementDriverDepotModelDTO>> SaveDriverDepotModel(AssetManagementDriverDepotModelDTO toSave)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveDriverDepotModel(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.SaveDriverDepotModelRequest
                {
                    Ticket = TicketManager.Ticket,
                    Model = toSave
                }))).ToSingleResult();
        }

        /// <summary>
        /// saveFoundModels is passed straight through, so with false the found models are only
        /// returned, and with true the server is also asked to save them; either way the list comes
        /// back.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotModelDTO>>> ScanDriverDepotModels(bool saveFoundModels)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.ScanDriverDepotModels(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.ScanDriverDepotModelsRequest
                {
                    Ticket = TicketManager.Ticket,
                    SaveFoundModels = saveFoundModels,
                }))).ToResult<AssetManagementDriverDepotModelDTO>();
        }

        /// <summary>
        /// Returns the operating systems matching the filter; it is also the way in this class to
        /// read operating systems after ScanNewOperatingSystems.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotOperatingSystemDTO>>> GetDriverDepotOperatingSystemsByFilter(DriverDepotOperatingSystemFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetDriverDepotOperatingSystemsByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.GetDriverDepotOperatingSystemsByFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult<AssetManagementDriverDepotOperatingSystemDTO>();
        }

        /// <summary>
        /// Returns only a plain Result, so operating systems produced by the scan are not handed
        /// back by this call.
        /// </summary>
        public async Task<Result> ScanNewOperatingSystems()
        {
            // The request carries only the ticket, so the scan's scope is set by the server.
            Result result = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.AssetManagementScanNewOperatingSystems(
                new global::Bradefen.Host.Messages.Request
                {
                    Ticket = TicketManager.Ticket,
                }))).ToResult();

            return result;
        }

        /// <summary>
        /// Saves one operating system, sent as DriverDepotOperatingSystem, and converts the reply
        /// into a single DTO.
        /// </summary>
        public async Task<Result<AssetManagementDriverDepotOperatingSystemDTO>> SaveOrUpdateDriverDepotOperatingSystem(AssetManagementDriverDepotOperatingSystemDTO toSave)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveOrUpdateDriverDepotOperatingSystem(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.SaveOrUpdateDriverDepotOperatingSystemRequest
                {
                    Ticket = TicketManager.Ticket,
                    DriverDepotOperatingSystem = toSave
                }))).ToSingleResult();
        }

        /// <summary>
        /// Passes the filter unchanged to the server-side delete; the Result carries no removed
        /// entries.
        /// </summary>
        public async Task<Result> DeleteDriverDepotOperatingSystemByFilter(DriverDepotOperatingSystemFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.DeleteDriverDepotOperatingSystemByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.DeleteDriverDepotOperatingSystemByFilterRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult();
        }

        /// <summary>
        /// Reads model-to-version assignments for the filter and converts them into a list result.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDepotModelToVersionDTO>>> GetDriverDepotModelToVersionAssignments(DriverDepotModelToVersionFilter filter)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetDriverDepotModelToVersionAssignments(
                new TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot.GetDriverDepotModelToVersionAssignmentsRequest
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }))).ToResult<AssetManagementDriverDepotModelToVersionDTO>();
        }
    }
}
