/*
 * Connects network map consumers to the Bradefen web service, mostly as one-line pass-throughs.
 * Each method except GetDomainUser wraps its argument with
 * ConnectionGenericRestfulService.GetRequestBody and hands a lambda naming the remote operation to
 * the shared _webService.CallAsync. The awaited typed Response comes back unchanged, with no
 * filtering or error handling here. GetDomainUser is the exception: it answers locally from the
 * process environment. The only state is the readonly service reference, so the methods need no
 * particular call order.
 */
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Views;
using TaldaLia.Bradefen.WebServices.RestRequests;
using TaldaLia.Bradefen.WebServices.RestRequests.AssetManagement.NetworkMap;
using TaldaLia.Bradefen.WebServices.RestRequests.NetworkMap;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Controls.NetworkMap.Interfaces;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.Messages;
using DocuBoard.DAL.Common;
using DocuBoard.Common;
using Bradefen.Data.WebServices.Sales.DocumentationWizardArea;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.Login;

namespace DocuBoard.BL.Bradefen.PasswordManager
{
    /// <summary>
    /// Implements INetworkMapConnector by mapping each interface method onto a remote operation,
    /// which sometimes has a different name than the public method.
    /// </summary>
    public class NetworkMapConnector : INetworkMapConnector
    {
        /// <summary>
        /// Fixed at construction and never reassigned; if the singleton later exposes a different
        /// service object, this connector keeps using the one it first read.
        /// </summary>
        private readonly global::TaldaLia.Bradefen.WebServices.Connections.BradefenWebService _webService;

        public NetworkMapConnector()
        {
            // The shared service instance is read once here, so every call from this connector
            // goes through the same BradefenWebService.
            _webService = ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance;
        }

        /// <summary>
        /// The bare customer id becomes the request body, and the remote operation called is
        /// GetAssetManagementSnmpConfigurationForCustomer rather than a same-named one.
        /// </summary>
        public async Task<Response<AssetManagementSNMPDetailDTO>> GetAssetManagementSnmpDetailsByCustomer(
            int customerI3D)
        {
            return await _webService
                .CallAsync<Response<AssetManagementSNMPDetailDTO>>(
                    cl => cl.GetAssetManagementSnmpConfigurationForCustomer(ConnectionGenericRestfulService
                        .GetRequestBody(customerI3D)));
        }

        /// <summary>
        /// The whole request object is serialized as the body and sent to the filter-based remote
        /// operation.
        /// </summary>
        public async Task<Response<AssetManagementSNMPDetailDTO>> GetAllAssetManagementSNMPDetailByFilter(
            GetAllAssetManagementSNMPDetailByCustomerRequest request)
        {
            return await _webService
                .CallAsync<Response<AssetManagementSNMPDetailDTO>>(
                    cl => cl.GetAllAssetManagementSNMPDetailByFilter(
                        ConnectionGenericRestfulService.GetRequestBody(request)));
        }

        /// <summary>
        /// The entire device list travels as one request body, so all devices are looked up in a
        /// single round trip.
        /// </summary>
        public async Task<Response<AssetManagementNetworkMapItemDTO>> GetDetailsFromMacAddress(
            IList<GetDeviceDetailsByMacAddressRequestDeviceDetails> devices)
        {
            return await _webService
                .CallAsync<Response<AssetManagementNetworkMapItemDTO>>(
                    cl => cl.GetDetailsFromMacAddress(ConnectionGenericRestfulService.GetRequestBody(devices)));
        }

        /// <summary>
        /// The filter is passed as is; any paging or selection rules live in the filter object and
        /// on the server.
        /// </summary>
        public async Task<Response<NewAssetManagementDeviceForNetworkMapDTO>> GetAllNewAssetManagementDevices(
            NewAssetManagementDeviceForNetworkMapFilter filter)
        {
            return await _webService
                .CallAsync<Response<NewAssetManagementDeviceForNetworkMapDTO>>(
                    cl => cl.GetAllNewAssetManagementDevices(ConnectionGenericRestfulService.GetRequestBody(filter)));
        }

        /// <summary>
        /// Returns the views the server matches for the given filter; this method does not narrow
        /// them further.
        /// </summary>
        public async Task<Response<NetworkMapViewDTO>> GetNetworkMapViewsByFilter(
            NetworkMapViewFilter filter)
        {
            return await _webService
                .CallAsync<Response<NetworkMapViewDTO>>(
                    cl => cl.GetNetworkMapViewsByFilter(ConnectionGenericRestfulService.GetRequestBody(filter)));
        }

        /// <summary>
        /// A single call both creates and updates, and the response carries a NetworkMapViewDTO
        /// back to the caller.
        /// </summary>
        public async Task<Response<NetworkMapViewDTO>> SaveOrUpdateNetworkMapView(
                    NetworkMapViewDTO view)
        {
            return await _webService
                .CallAsync<Response<NetworkMapViewDTO>>(
                    cl => cl.SaveOrUpdateNetworkMapView(ConnectionGenericRestfulService.GetRequestBody(view)));
        }

        /// <summary>
        /// Only the id is sent, and the result is the non-generic Response, which carries a status
        /// but no payload type.
        /// </summary>
        public async Task<Response> DeleteNetworkMapView(
            int networkMapViewI3D)
        {
            return await _webService
                .CallAsync<Response>(
                    cl => cl.DeleteNetworkMapView(ConnectionGenericRestfulService.GetRequestBody(networkMapViewI3D)));
        }

        /// <summary>
        /// GetRequestBody is called with no argument because this operation needs no input.
        /// </summary>
        public async Task<Response<EmployeePreviewDTO>> GetLoggedInUser()
        {
            return await _webService
                .CallAsync<Response<EmployeePreviewDTO>>(
                    cl => cl.GetLoggedInUser(ConnectionGenericRestfulService.GetRequestBody()));
        }

        /// <summary>
        /// Calls the remote GetAllActiveEmployees operation despite this method's broader name.
        /// </summary>
        public async Task<Response<EmployeeDTO>> GetAllEmployees()
        {
            return await _webService
                .CallAsync<Response<EmployeeDTO>>(
                    cl => cl.GetAllActiveEmployees(ConnectionGenericRestfulService.GetRequestBody()));
        }

        /// <summary>
        /// Overload for List&lt;int&gt;; a List&lt;int&gt; argument binds here as the more specific
        /// match, while other IList&lt;int&gt; values go to the overload below.
        /// </summary>
        public async Task<Response<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaLicenseInformationDTO>> GetDalrotiaInformation(
            List<int> customerI3Ds)
        {
            return await _webService.CallAsync<Response<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaLicenseInformationDTO>>(
                    cl => cl.GetDalrotiaInformation(ConnectionGenericRestfulService.GetRequestBody(customerI3Ds)));
        }

        /// <summary>
        /// List&lt;int&gt; overload for the device variant; it sends the same request as its
        /// IList&lt;int&gt; twin.
        /// </summary>
        public async Task<Response<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaDeviceInformationDTO>> GetDalrotiaInformationForDevices(
            List<int> deviceI3Ds)
        {
            return await _webService.CallAsync<Response<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaDeviceInformationDTO>>(
                    cl => cl.GetDalrotiaInformationForDevices(ConnectionGenericRestfulService.GetRequestBody(deviceI3Ds)));
        }

        /// <summary>
        /// IList&lt;int&gt; overload; it reaches the same remote operation as the List&lt;int&gt;
        /// version above.
        /// </summary>
        public async Task<Response<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaLicenseInformationDTO>> GetDalrotiaInformation(
            IList<int> customerI3Ds)
        {
            return await _webService.CallAsync<Response<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaLicenseInformationDTO>>(
                    cl => cl.GetDalrotiaInformation(ConnectionGenericRestfulService
                        .GetRequestBody(customerI3Ds)));
        }

        /// <summary>
        /// IList&lt;int&gt; overload that mirrors the List&lt;int&gt; device version.
        /// </summary>
        public async Task<Response<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaDeviceInformationDTO>> GetDalrotiaInformationForDevices(
            IList<int> deviceI3Ds)
        {
            return await _webService.CallAsync<Response<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaDeviceInformationDTO>>(
                    cl => cl.GetDalrotiaInformationForDevices(ConnectionGenericRestfulService.GetRequestBody(deviceI3Ds)));
        }

        /// <summary>
        /// The global:: prefix is needed because, inside namespace
        /// DocuBoard.BL.Bradefen.PasswordManager, a plain Bradefen would resolve to
        /// DocuBoard.BL.Bradefen first.
        /// </summary>
        public async Task<Response<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaConfigurationOverviewDTO>> GetDalrotiaConfigurationOverviewsByFilter(
            global::Bradefen.Interfaces.Dalrotia.DalrotiaConfigurationFilter filter)
        {
            return await _webService
                .CallAsync<Response<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaConfigurationOverviewDTO>>(
                    cl =>
                        cl.GetDalrotiaConfigurationOverviewsByFilter(ConnectionGenericRestfulService
                            .GetRequestBody(filter)));
        }

        /// <summary>
        /// Not async and makes no web service call: the response is built in place and returned
        /// through a completed task, so callers can still await it like the other methods.
        /// </summary>
        public Task<Response<ActiveDirectoryLoginDataDTO>> GetDomainUser()
        {
            // Status is always Success, and Result holds exactly one entry.
            Response<ActiveDirectoryLoginDataDTO> result = new()
            {
                Status = StatusCode.Success,
                Result = new List<ActiveDirectoryLoginDataDTO>
                {
                    new()
                    {
                        // The domain and user name come from the account running this process, not
                        // from the server.
                        Domain = Environment.UserDomainName,
                        Password = Environment.UserName,
                        UserName = Environment.UserName
                    }
                }
            };

            // Task.FromResult wraps the finished response, so no state machine or thread switch is
            // involved.
            return Task.FromResult(result);
        }
    }
}
