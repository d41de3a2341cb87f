/*
 * Forwards asset-management requests from the business layer to the Bradefen web service. They
 * cover hardware details such as USB devices, network adapters, processors, motherboards and
 * memory arrays, plus address contacts, comments, folder data, applications and antivirus records.
 * Each method builds a request stamped with TicketManager.Ticket, carrying its argument as Data
 * where it has one, and sends it through the one shared ConnectionGenericRestfulService.Instance
 * client with CallAsync. Most methods turn the response into a Result: lists and the untyped
 * Result come from ToResult, and single values come from ToSingleResult. The only shared state is
 * that client instance and the current ticket; no method here keeps state of its own between
 * calls.
 */
using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.Sales;
using TaldaLia.Bradefen.WebServices.Messages;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.CustomerArea;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.AssetManagement.WmiHelper;
using Bradefen.Data.WebServices.Monitoring.AssetManagement.WmiHelper.OperatingSystemHelper;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Misc;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Logging;
using ContactDepartmentFilter = Bradefen.BusinessLogic.CustomerArea.ContactDepartmentFilter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        /// <summary>
        /// Every member makes one web service call and turns its response into a Result, except in
        /// the members noted separately.
        /// </summary>
        public async Task<Result<List<AssetManagementUSBDeviceDTO>>> GetAllAssetManagementUsbDevice(int deviceId)
        {
            // The global:: prefix is needed because this code sits in namespace
            // DocuBoard.BL.Bradefen, where a bare Bradefen would resolve to that inner namespace
            // first, so Bradefen.Host.Messages would not be found. The ticket is read inside the
            // lambda, when CallAsync builds the request, not when this method starts.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAllAssetManagementUsbDevice(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = deviceId }));

            // ToResult fits here because the declared type is a list; with ToSingleResult the
            // types would not line up with Result<List<AssetManagementUSBDeviceDTO>>.
            return response.ToResult();
        }

        /// <summary>
        /// Unlike the list reads, a save hands back one int, so its response goes through
        /// ToSingleResult rather than ToResult.
        /// </summary>
        public async Task<Result<int>> SaveAssetManagementUsbDevice(AssetManagementUSBDeviceDTO assetManagementUsbDeviceDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementUsbDevice(new global::Bradefen.Host.Messages.Request<AssetManagementUSBDeviceDTO> { Ticket = TicketManager.Ticket, Data = assetManagementUsbDeviceDto }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// Same shape as the USB read: a device id goes in as Data and the adapters come back as a
        /// list.
        /// </summary>
        public async Task<Result<List<AssetManagementNetworkAdapterDTO>>> GetAllAssetManagementNetworkAdapter(int deviceId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAllAssetManagementNetworkAdapter(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = deviceId }));

            return response.ToResult();
        }

        /// <summary>
        /// The Data here is a customer id, not a device id, yet the method returns the same adapter
        /// DTO type as the per-device read. Passing a device id by mistake still compiles, because
        /// both are plain ints.
        /// </summary>
        public async Task<Result<List<AssetManagementNetworkAdapterDTO>>> GetAllAssetManagementNetworkAdapterByCustomer(int customerI3D)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAllAssetManagementNetworkAdapterByCustomer(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = customerI3D }));

            return response.ToResult();
        }

        public async Task<Result<int>> SaveAssetManagementNetworkAdapter(AssetManagementNetworkAdapterDTO assetManagementNetworkAdapterDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementNetworkAdapter(new global::Bradefen.Host.Messages.Request<AssetManagementNetworkAdapterDTO> { Ticket = TicketManager.Ticket, Data = assetManagementNetworkAdapterDto }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// The whole list travels in one request, so the call yields a single status for the batch.
        /// The server's returned list is passed on as it comes, with no matching of input and
        /// output items here.
        /// </summary>
        public async Task<Result<List<AssetManagementNetworkAdapterConfigurationDTO>>> SaveOrUpdateAssetManagementNetworkAdapterConfiguration(List<AssetManagementNetworkAdapterConfigurationDTO> assetManagementNetworkAdapterConfigurations)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateAssetManagementNetworkAdapterConfiguration(new global::Bradefen.Host.Messages.Request<List<AssetManagementNetworkAdapterConfigurationDTO>> { Ticket = TicketManager.Ticket, Data = assetManagementNetworkAdapterConfigurations }));

            return response.ToResult();
        }

        /// <summary>
        /// A delete that returns a list of ints, unlike the other deletes in this class, which
        /// return an untyped Result or a bool.
        /// </summary>
        public async Task<Result<List<int>>> DeleteAssetManagementNetworkAdapterConfiguration(AssetManagementNetworkAdapterConfigurationFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementNetworkAdapterConfiguration(new global::Bradefen.Host.Messages.Request<AssetManagementNetworkAdapterConfigurationFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        /// <summary>
        /// Processor, motherboard and memory reads below repeat this pattern, each keyed by the
        /// same device id.
        /// </summary>
        public async Task<Result<List<AssetManagementProcessorDTO>>> GetAllAssetManagementProcessor(int deviceId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAllAssetManagementProcessor(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = deviceId }));

            return response.ToResult();
        }

        /// <summary>
        /// Mirrors the USB and adapter saves: one DTO is sent and one int comes back through
        /// ToSingleResult.
        /// </summary>
        public async Task<Result<int>> SaveAssetManagementProcessor(AssetManagementProcessorDTO assetManagementProcessorDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementProcessor(new global::Bradefen.Host.Messages.Request<AssetManagementProcessorDTO> { Ticket = TicketManager.Ticket, Data = assetManagementProcessorDto }));

            return response.ToSingleResult();
        }

        public async Task<Result<List<AssetManagementMotherboardDTO>>> GetAllAssetManagementMotherboard(int deviceId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAllAssetManagementMotherboard(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = deviceId }));

            return response.ToResult();
        }

        public async Task<Result<int>> SaveAssetManagementMotherboard(AssetManagementMotherboardDTO assetManagementMotherboardDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementMotherboard(new global::Bradefen.Host.Messages.Request<AssetManagementMotherboardDTO> { Ticket = TicketManager.Ticket, Data = assetManagementMotherboardDto }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// Memory modules are read per device here, while memory arrays further down are read
        /// through a filter instead of a device id.
        /// </summary>
        public async Task<Result<List<AssetManagementMemoryDTO>>> GetAllAssetManagementMemory(int deviceId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAllAssetManagementMemory(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = deviceId }));

            return response.ToResult();
        }

        public async Task<Result<int>> SaveAssetManagementMemory(AssetManagementMemoryDTO assetManagementMemoryDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementMemory(new global::Bradefen.Host.Messages.Request<AssetManagementMemoryDTO> { Ticket = TicketManager.Ticket, Data = assetManagementMemoryDto }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// The result has two levels. The outer Result reflects the call, and the inner list holds
        /// one ResultDTO per array as the server returns them, so a caller has to inspect both.
        /// </summary>
        public async Task<Result<List<ResultDTO<AssetManagementMemoryArrayDTO>>>> SaveAssetManagementMemoryArrays(List<AssetManagementMemoryArrayDTO> arrays)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementMemoryArrays(new global::Bradefen.Host.Messages.Request<List<AssetManagementMemoryArrayDTO>> { Ticket = TicketManager.Ticket, Data = arrays }));

            return response.ToResult();
        }

        /// <summary>
        /// Takes the same filter type as the delete below it; which arrays a given filter matches
        /// is decided by the server.
        /// </summary>
        public async Task<Result<List<AssetManagementMemoryArrayDTO>>> GetAssetManagementMemoryArraysByFilter(AssetManagementMemoryArrayFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAssetManagementMemoryArraysByFilter(new global::Bradefen.Host.Messages.Request<AssetManagementMemoryArrayFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        /// <summary>
        /// Gives back an untyped Result, so the caller learns only whether the call succeeded, not
        /// which arrays were removed.
        /// </summary>
        public async Task<Result> DeleteAssetManagementMemoryArrayByFilter(AssetManagementMemoryArrayFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementMemoryArrayByFilter(new global::Bradefen.Host.Messages.Request<AssetManagementMemoryArrayFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        /// <summary>
        /// Also returns an untyped Result: nothing is read back about the saved last-update record.
        /// </summary>
        public async Task<Result> SaveAssetManagementDeviceLastUpdateEntity(AssetManagementDeviceLastUpdateEntityDTO device)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementDeviceLastUpdateEntity(new global::Bradefen.Host.Messages.Request<AssetManagementDeviceLastUpdateEntityDTO> { Ticket = TicketManager.Ticket, Data = device }));

            return response.ToResult();
        }

        /// <summary>
        /// Saves the device record of one WMI scan together with the scanned details and its last
        /// updates; a missing site is sent as 0.
        /// </summary>
        public async Task<AssetManagementDeviceDTO> SaveAssetManagementWmiInformationAsync(AssetManagementWMIInformationDTO wmiInformation, int customerI3D, int? customerSiteI3D, CancellationToken token = default(CancellationToken))
        {
            // The server builds the device from the scan, saves it with its last updates and returns it.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementWmiInformation(new global::Bradefen.Host.Messages.Request<AssetManagementWMIInformationDTO> { Ticket = TicketManager.Ticket, Data = wmiInformation }, customerI3D, customerSiteI3D ?? 0), null, token);

            // This member does not return a Result like the others. A failure is logged as a warning
            // and gives null, so callers must test for null rather than read a status code.
            if (response.Status != global::Bradefen.Host.Messages.StatusCode.OK)
            {
                // The warning is the only trace of the server's message, because the method then
                // returns null and the caller never sees the status or the text.
                DocuBoardLogging.DocuBoardBllLogger.Warn("SaveAssetManagementWmiInformationAsync - ServerError: " + response.Message);
                return null;
            }

            // FirstOrDefault means an OK response with an empty result list also gives null, just
            // like a failure. If the server sends several devices, all but the first are dropped.
            return response.Result.FirstOrDefault();
        }

        /// <summary>
        /// Unlike the WMI save, this method takes no CancellationToken, so a caller cannot cancel
        /// the call through it.
        /// </summary>
        public async Task ElevateAssetManagementDeviceToServer(int deviceI3D)
        {
            // Completion without an exception is the only sign of success, because the Task
            // carries no value.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.ElevateAssetManagementDeviceToServer(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = deviceI3D }));

            // Failures reach the caller as an Exception that carries only the server's message.
            // This member throws instead of returning a Result.
            if (response.Status != global::Bradefen.Host.Messages.StatusCode.OK)
            {
                throw new Exception(response.Message);
            }
        }

        /// <summary>
        /// Looks up one picture by id and returns it as a single value through ToSingleResult, not
        /// as a list.
        /// </summary>
        public async Task<Result<AddressContactPictureDTO>> GetAddressContactPictureById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAddressContactPictureById(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = id }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// Keyed by a customer id, so it returns every contact the server finds for that customer
        /// as a list.
        /// </summary>
        public async Task<Result<List<AddressContactDTO>>> GetAddressContactsFromCustomer(int customerI3D)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAddressContactsFromCustomer(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = customerI3D }));

            return response.ToResult();
        }

        /// <summary>
        /// All ids go in one request, so a single status covers the whole batch. An empty list is
        /// still sent as a call.
        /// </summary>
        public async Task<Result> DeleteAssetManagementDevices(List<int> i3d)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementDevices(new global::Bradefen.Host.Messages.Request<List<int>> { Ticket = TicketManager.Ticket, Data = i3d }));

            return response.ToResult();
        }

        /// <summary>
        /// This delete and the two below remove one record each by id and return an untyped Result
        /// with no data.
        /// </summary>
        public async Task<Result> DeleteAssetManagementSnmpDetailById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementSnmpDetailById(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = id }));

            return response.ToResult();
        }

        public async Task<Result> DeleteAssetManagementExServerById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementExServerById(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = id }));

            return response.ToResult();
        }

        public async Task<Result> DeleteAssetManagementDnsServerById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementDnsServerById(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = id }));

            return response.ToResult();
        }

        /// <summary>
        /// Returns one response object rather than a list, even though a filter can describe
        /// several comments.
        /// </summary>
        public async Task<Result<AssetManagementCommentResponseDTO>> GetAssetManagementCommentByFilter(AssetManagementCommentFilter assetManagementCommentFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAssetManagementCommentByFilter(new global::Bradefen.Host.Messages.Request<AssetManagementCommentFilter> { Ticket = TicketManager.Ticket, Data = assetManagementCommentFilter }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// The saved comment comes back as a full DTO, unlike the hardware saves above, which
        /// return only an int.
        /// </summary>
        public async Task<Result<AssetManagementCommentDTO>> SaveAssetManagementComment(AssetManagementCommentDTO assetManagementCommentDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementComment(new global::Bradefen.Host.Messages.Request<AssetManagementCommentDTO> { Ticket = TicketManager.Ticket, Data = assetManagementCommentDto }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// Deletes by the same filter type the read above takes, so the server applies one filter
        /// to both reads and deletes.
        /// </summary>
        public async Task<Result> DeleteAssetManagementCommentByFilter(AssetManagementCommentFilter assetManagementCommentFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementCommentByFilter(new global::Bradefen.Host.Messages.Request<AssetManagementCommentFilter> { Ticket = TicketManager.Ticket, Data = assetManagementCommentFilter }));

            return response.ToResult();
        }

        /// <summary>
        /// Folder information has only this filter-based delete here, and it gives an untyped
        /// Result.
        /// </summary>
        public async Task<Result> DeleteAssetManagementFolderInformationByFilter(AssetManagementFolderInformationFilter assetManagementFolderInformationFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementFolderInformationByFilter(new global::Bradefen.Host.Messages.Request<AssetManagementFolderInformationFilter> { Ticket = TicketManager.Ticket, Data = assetManagementFolderInformationFilter }));

            return response.ToResult();
        }

        /// <summary>
        /// Permissions are read as one response object through ToSingleResult, in the same way as
        /// the comment read.
        /// </summary>
        public async Task<Result<AssetManagementFolderPermissionResponseDTO>> GetAssetManagementFolderPermissionByFilter(AssetManagementFolderPermissionFilter assetManagementFolderPermissionFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAssetManagementFolderPermissionByFilter(new global::Bradefen.Host.Messages.Request<AssetManagementFolderPermissionFilter> { Ticket = TicketManager.Ticket, Data = assetManagementFolderPermissionFilter }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// ContactDepartmentFilter is the alias declared among the usings and names the type in
        /// Bradefen.BusinessLogic.CustomerArea. In C#, an alias takes precedence over types brought
        /// in by namespace imports, so this parameter keeps that type even if an imported namespace
        /// has a type of the same name.
        /// </summary>
        public async Task<Result<List<ContactDepartmentDTO>>> GetContactDepartments(ContactDepartmentFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetContactDepartments(new global::Bradefen.Host.Messages.Request<ContactDepartmentFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        /// <summary>
        /// The only call here without Data: the non-generic Request carries nothing but the ticket.
        /// </summary>
        public async Task<Result<List<AssetManagementApplicationLiteDTO>>> GetAllApplicationsLite()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAllApplicationsLite(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));

            return response.ToResult();
        }

        /// <summary>
        /// The filtered read returns full application DTOs, while GetAllApplicationsLite returns
        /// the lighter DTO type for every application.
        /// </summary>
        public async Task<Result<List<AssetManagementApplicationDTO>>> GetApplicationsByFilter(AssetManagementApplicationFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetApplicationsByFilter(new global::Bradefen.Host.Messages.Request<AssetManagementApplicationFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        /// <summary>
        /// Antivirus records follow the comment pattern: a filtered read returns one response
        /// object, and the save returns the stored DTO.
        /// </summary>
        public async Task<Result<AssetManagementAntivirusInformationResponseDTO>> GetAssetManagementAntivirusInformationByFilter(AssetManagementAntivirusInformationFilter assetManagementAntivirusInformationFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAssetManagementAntivirusInformationByFilter(new global::Bradefen.Host.Messages.Request<AssetManagementAntivirusInformationFilter> { Ticket = TicketManager.Ticket, Data = assetManagementAntivirusInformationFilter }));

            return response.ToSingleResult();
        }

        public async Task<Result<AssetManagementAntivirusInformationDTO>> SaveAssetManagementAntivirusInformation(AssetManagementAntivirusInformationDTO assetManagementAntivirusInformationDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementAntivirusInformation(new global::Bradefen.Host.Messages.Request<AssetManagementAntivirusInformationDTO> { Ticket = TicketManager.Ticket, Data = assetManagementAntivirusInformationDto }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// The bool is a value returned by the server, separate from the call's status. A caller
        /// should check the status first and only then read the bool.
        /// </summary>
        public async Task<Result<bool>> DeleteAssetManagementAntivirusInformationByFilter(AssetManagementAntivirusInformationFilter assetManagementAntivirusInformationFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementAntivirusInformationByFilter(new global::Bradefen.Host.Messages.Request<AssetManagementAntivirusInformationFilter> { Ticket = TicketManager.Ticket, Data = assetManagementAntivirusInformationFilter }));

            return response.ToSingleResult();
        }
    }
}
