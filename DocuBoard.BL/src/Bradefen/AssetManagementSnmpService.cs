/*
 * Forwards asset-management SNMP and monitoring OID operations to a remote web service, one call
 * per method. Each method builds a Request that carries TicketManager.Ticket and puts its argument
 * into the body through SetBody, either directly or inside a container type. It then awaits
 * CallAsync on ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance and turns the
 * response into a Result. The class keeps no fields. Everything shared comes from those two
 * singletons, which are read again on every call, so a request uses whatever ticket TicketManager
 * holds at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Interfaces.DocuBoard.SNMP;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Contains only request-building code: no validation, caching or retries happen here, so any
    /// rule about what may be saved or deleted is left to the remote service.
    /// </summary>
    public class AssetManagementSnmpService : IAssetManagementSnmpService
    {
        /// <summary>
        /// The list is copied into a new List by ToList so the container gets a concrete List even
        /// when the caller passes another IList. A null argument makes ToList throw before any
        /// request is sent.
        /// </summary>
        public async Task<Result> SaveOids(IList<AssetManagementSNMPOidInformationDTO> assetManagementSnmpOidInformationDtoList)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementSaveAssetManagementSNMPOid(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new  AssetManagementSnmpOidInformationListContainer() {OidInformationList = assetManagementSnmpOidInformationDtoList.ToList()} )));
            // The response is converted with the string type argument, and the caller only sees
            // success or failure through the non-generic Result.
            return response.ToResult<string>();
        }

        /// <summary>
        /// Sends only the customer id in the container. The filter overload further down calls the
        /// same remote endpoint with a richer request.
        /// </summary>
        public async Task<Result<List<AssetManagementSNMPDetailDTO>>> GetAllAssetManagementSnmpDetailByCustomer(int customerId)
        {
            var result=await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementGetAllAssetManagementSNMPDetailByCustomer(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new GetAllAssetManagementSNMPDetailByCustomerContainer() {CustomerId = customerId})));
            var response=result.ToResult();
            return response;
        }

        
        /// <summary>
        /// Sends the DTO unchanged, unlike the overload that takes a customer id and stamps it onto
        /// the DTO first.
        /// </summary>
        public async Task<Result<AssetManagementSNMPDetailDTO>> SaveAssetManagementSnmpDetail(AssetManagementSNMPDetailDTO assetManagementSnmpDetailDto)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementSaveAssetManagementSnmpDetail(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new  AssetManagementSNMPDetailContainer() {AssetManagementSnmpDetail = assetManagementSnmpDetailDto})));
            // Methods that return a single DTO convert through ToSingleResult, while
            // list-returning methods use ToResult.
            var response=result.ToSingleResult();
            return response;
        }

        /// <summary>
        /// Passes the request object straight through as the body, without a wrapping container.
        /// </summary>
        public async Task<Result<AssetManagementSNMPDetailDTO>> SetSnmpDetailCustomDeviceType(SetSNMPDetailCustomDeviceTypeRequest request)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SetSnmpDetailCustomDeviceType(new Request
            {
                Ticket = TicketManager.Ticket
            }.SetBody(request)));
            var response=result.ToSingleResult();
            return response;
        }

        /// <summary>
        /// The only call here without a body: the request carries nothing but the ticket.
        /// </summary>
        public async Task<Result<List<string>>> GetAllSnmpDetailCustomDeviceTypes()
        {
            var result =await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.AssetManagementGetAllSnmpDetailCustomDeviceTypes(new Request
                {
                    Ticket = TicketManager.Ticket
                }));
            // The list of custom device type names is produced through ToResult<string>.
            var response=result.ToResult<string>();
            return response;
        }

        /// <summary>
        /// Has the same request type and body shape as SetSnmpDetailCustomDeviceType, but calls the
        /// device-name endpoint.
        /// </summary>
        public async Task<Result<AssetManagementSNMPDetailDTO>> SetSnmpDetailCustomDeviceName(SetSNMPDetailCustomDeviceTypeRequest request)
        {
            var result =await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SetSnmpDetailCustomDeviceName(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetBody(request)));
            var response=result.ToSingleResult();
            return response;
        }

        /// <summary>
        /// Targets the same remote method as GetAllAssetManagementSnmpDetailByCustomer, with the
        /// caller's request as body instead of a bare customer id.
        /// </summary>
        public async Task<Result<List<AssetManagementSNMPDetailDTO>>> GetAllAssetManagementSnmpDetailByFilter(GetAllAssetManagementSNMPDetailByCustomerRequest request)
        {
            var result=await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementGetAllAssetManagementSNMPDetailByCustomer(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new GetAllAssetManagementSNMPDetailByCustomerContainer()).SetBody(request)));
            var response=result.ToResult();
            return response;
        }

        /// <summary>
        /// Writes customerId into CustomerContractNumber and overwrites CustomerSiteI3D on the
        /// caller's own DTO before sending it, so the caller sees those changes afterwards. For
        /// example, a DTO with CustomerSiteI3D 5 saved with customerId 12 and no site argument is
        /// sent, and left, with CustomerContractNumber 12 and CustomerSiteI3D null.
        /// </summary>
        public async Task<Result<AssetManagementSNMPDetailDTO>> SaveAssetManagementSnmpDetail(AssetManagementSNMPDetailDTO assetManagementSnmpDetailDto, int customerId, int? customerSiteI3D = null)
        {
            assetManagementSnmpDetailDto.CustomerContractNumber = customerId;
            assetManagementSnmpDetailDto.CustomerSiteI3D = customerSiteI3D;
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementSaveAssetManagementSnmpDetail(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new  AssetManagementSNMPDetailContainer() {AssetManagementSnmpDetail = assetManagementSnmpDetailDto})));
            var response=result.ToSingleResult();
            return response;
        }

        /// <summary>
        /// The detail id is wrapped in Int32Container.Value. The call targets OID classes attached
        /// to that SNMP detail, not the detail record itself.
        /// </summary>
        public async Task<Result> DeleteAssetManagementSnmpOidClassFromSnmpDetailId(int snmpDetailI3D)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementDeleteAssetManagementSnmpOidClassFromSnmpDetailId(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new Int32Container(){Value = snmpDetailI3D})));
            return response.ToResult<string>();
        }

        /// <summary>
        /// The caller's list is placed into the container as is, without a copy, so it must not be
        /// changed while the call is running.
        /// </summary>
        public async Task<Result> SaveAssetManagementSnmpOidClassList(List<AssetManagementSNMPOidClassDTO> snmpOidClassDtos)
        {
            var response=await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementSaveAssetManagementSnmpOidClassList(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new AssetManagementSNMPOidClassListContainer() {Oids = snmpOidClassDtos})));
            return response.ToResult<string>();
        }
        
        /// <summary>
        /// Sends the detail id in Int32Container.Value and returns the OID class list through
        /// ToResult.
        /// </summary>
        public async Task<Result<List<AssetManagementSNMPOidClassDTO>>> GetAllAssetManagementSnmpOidClassBySnmpDetailId(int snmpDetailId,CancellationToken token)
        {
            var response= await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementGetAllAssetManagementOidClassBySnmpDetailId(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new Int32Container() {Value = snmpDetailId})));
            var result=response.ToResult();
            return result;
        }

        /// <summary>
        /// Wraps one OID class DTO in its container and returns the saved instance through
        /// ToSingleResult.
        /// </summary>
        public async Task<Result<AssetManagementSNMPOidClassDTO>> SaveAssetManagementSnmpOidClass(AssetManagementSNMPOidClassDTO assetManagementSnmpOidClassDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AssetManagementSaveAssetManagementSnmpOidClass(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new AssetManagementSNMPOidClassContainer(){AssetManagementSnmpOidClass = assetManagementSnmpOidClassDto})));
            var result=response.ToSingleResult();
            return result;
        }

        /// <summary>
        /// Vendors, devices and settings each get a get-by-filter, a save-or-update and a delete
        /// method. The filter objects go straight into the body.
        /// </summary>
        public async Task<Result<List<MonSNMPOidVendorDTO>>> GetMonSNMPOidVendorsByFilter(SNMPVendorFilter filter)
        {
            var response=await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x => x.DocuBoardSNMPGetMonSNMPOidVendorsByFilter(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetBody(filter)));
            return response.ToResult();
        }

        /// <summary>
        /// A single endpoint handles both create and update, so the caller does not choose between
        /// them here.
        /// </summary>
        public async Task<Result<MonSNMPOidVendorDTO>> SaveOrUpdateMonSNMPOidVendor(MonSNMPOidVendorDTO vendor)
        {
            var response=await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DocuBoardSNMPSaveOrUpdateMonSNMPOidVendor(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(vendor)));
            var result=response.ToSingleResult();
            return result;
        }

        /// <summary>
        /// The vendor id goes in Int32Container.Value. The response is converted with a bool type
        /// argument, and only the non-generic Result reaches the caller.
        /// </summary>
        public async Task<Result> DeleteMonSNMPOidVendor(int vendorI3D)
        {
            var response=await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DocuBoardSNMPDeleteMonSNMPOidVendor(new Request
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new Int32Container{Value = vendorI3D})));
            var result=response.ToResult<bool>();
            return result;
        }

        /// <summary>
        /// The device filter is sent as the body unchanged, in the same way as the vendor filter.
        /// </summary>
        public async Task<Result<List<MonSNMPOidDeviceDTO>>> GetMonSNMPOidDevicesByFilter(SNMPDeviceFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x => x.DocuBoardSNMPGetMonSNMPOidDevicesByFilter(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetBody(filter)));
            return response.ToResult();
        }

        /// <summary>
        /// Saves or updates a device through a single endpoint and returns the resulting DTO
        /// through ToSingleResult.
        /// </summary>
        public async Task<Result<MonSNMPOidDeviceDTO>> SaveOrUpdateMonSNMPOidDevice(MonSNMPOidDeviceDTO device)
        {
            var response=await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DocuBoardSNMPSaveOrUpdateMonSNMPOidDevice(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(device)));
            var result=response.ToSingleResult();
            return result;
        }

        /// <summary>
        /// The device id is wrapped in Int32Container.Value and the response is converted with the
        /// parameterless ToResult.
        /// </summary>
        public async Task<Result> DeleteMonSNMPOidDevice(int deviceI3D)
        {
            var response=await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DocuBoardSNMPDeleteMonSNMPOidDevice(new Request
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new Int32Container{Value = deviceI3D})));
            var result=response.ToResult();
            return result;
        }

        /// <summary>
        /// The settings filter goes straight into the body, as with vendors and devices.
        /// </summary>
        public async Task<Result<List<MonSNMPOidSettingDTO>>> GetMonSNMPOidSettingsByFilter(SNMPSettingFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x => x.DocuBoardSNMPGetMonSNMPOidSettingsByFilter(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetBody(filter)));

            return response.ToResult();
        }

        /// <summary>
        /// Saves or updates one OID setting through a single endpoint and returns the resulting DTO
        /// through ToSingleResult.
        /// </summary>
        public async Task<Result<MonSNMPOidSettingDTO>> SaveOrUpdateMonSNMPOidSetting(MonSNMPOidSettingDTO oidSetting)
        {
            var response=await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DocuBoardSNMPSaveOrUpdateMonSNMPOidSetting(new Request()
            {
                Ticket = TicketManager.Ticket
            }.SetBody(oidSetting)));
            var result=response.ToSingleResult();
            return result;
        }

        /// <summary>
        /// Deletes several settings in one request: the ids go in Int32Container.Values rather than
        /// Value, and the list is passed without a copy.
        /// </summary>
        public async Task<Result> DeleteMonSNMPOidSettings(List<int> oidSettingI3Ds)
        {
            var response=await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DocuBoardSNMPDeleteMonSNMPOidSettings(new Request
            {
                Ticket = TicketManager.Ticket
            }.SetBody(new Int32Container{Values = oidSettingI3Ds})));
            return response.ToResult();
        }
    }
}
