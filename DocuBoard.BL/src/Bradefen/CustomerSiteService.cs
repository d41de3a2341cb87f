using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMapping;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.RestRequests;
using TaldaLia.Bradefen.WebServices.RestRequests.NetworkMap;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Interfaces.Monitoring.AssetManagement;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// The customer site service.
    /// </summary>
    public class CustomerSiteService : ICustomerSiteService
    {
        /// <summary>
        /// Gets the customer sites.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result<List<CustomerSiteDTO>>> GetCustomerSites(CustomerSiteFilter filter)
        {
            // The global:: prefix is required here. Inside DocuBoard.BL.Bradefen, a bare Bradefen
            // binds to this enclosing namespace, not the root Bradefen.Host namespace, and the type
            // would not resolve. Every request below uses the same prefix for the same reason.
            var request = new global::Bradefen.Host.Messages.Request<CustomerSiteFilter>
            {
                // The ticket is read when the request is built, so each call carries whatever
                // ticket TicketManager holds at that moment. No ticket is cached in this service,
                // and every method below follows the same pattern.
                Ticket = TicketManager.Ticket,
                Data = filter
            };
            // The request is captured by the lambda, and CallAsync decides how and when the web
            // service is invoked. The filter is passed through unchanged and is not checked for
            // null on this side.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetCustomerSites(request));

            // ToResult turns the service response into the Result type callers see, so the raw
            // response never leaves this class.
            return response.ToResult();
        }

        /// <summary>
        /// Saves or updates the customer sites.
        /// </summary>
        /// <param name="sites">The customer sites to save.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result<List<CustomerSiteDTO>>> SaveOrUpdateCustomerSites(List<CustomerSiteDTO> sites)
        {
            // The whole list goes out as one request. A null or empty list is forwarded as is,
            // with no short-circuit on this side.
            var request = new global::Bradefen.Host.Messages.Request<List<CustomerSiteDTO>>
            {
                Ticket = TicketManager.Ticket,
                Data = sites
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateCustomerSites(request));

            // The returned list comes from the response, not from the input list passed in.
            return response.ToResult();
        }

        /// <summary>
        /// Gets the customer site special devices.
        /// </summary>
        /// <param name="filter">The customer site special device filter.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result<List<CustomerSiteSpecialDeviceDTO>>> GetCustomerSiteSpecialDevices(CustomerSiteSpecialDeviceFilter filter)
        {
            var request = new global::Bradefen.Host.Messages.Request<CustomerSiteSpecialDeviceFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.GetCustomerSiteSpecialDevices(request));
            return response.ToResult();
        }

        /// <summary>
        /// Removes the customer site from the given devices.
        /// </summary>
        /// <param name="deviceI3Ds">The ids of the devices.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result> RemoveCustomerSiteFromDevice(List<int> deviceI3Ds)
        {
            // Each device is saved again with its site cleared, one after the other; the first
            // failure ends the run and is returned.
            var serverService = new AssetManagementServerService();
            foreach (var deviceI3D in deviceI3Ds)
            {
                var device = await serverService.GetAssetManagementDeviceById(deviceI3D);
                if (device.IsError)
                {
                    return device;
                }

                device.Data.CustomerSiteI3D = null;
                var saved = await serverService.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = device.Data });
                if (saved.IsError)
                {
                    return saved;
                }
            }

            return Common.Helper.Result.AsSuccess();
        }

        /// <summary>
        /// Updates the customer site special device.
        /// </summary>
        /// <param name="customerI3D">The customer i3D.</param>
        /// <param name="customerSiteI3D">The customer site i3D.</param>
        /// <param name="deviceI3D">The device i3D.</param>
        /// <param name="role">The role.</param>
        /// <returns>The updated device.</returns>
        public async Task<Common.Helper.Result<CustomerSiteSpecialDeviceDTO>> UpdateCustomerSiteSpecialDevice(int? customerI3D, int? customerSiteI3D, int? deviceI3D, CustomerSiteSpecialDeviceRole role)
        {
            // The three ids are nullable and forwarded exactly as given, and no combination of
            // them is checked here. Role is a non-nullable enum, so some value is always sent.
            var request = new global::Bradefen.Host.Messages.Request<UpdateCustomerSiteSpecialDeviceRequest>
            {
                Ticket = TicketManager.Ticket,
                Data = new UpdateCustomerSiteSpecialDeviceRequest
                {
                    CustomerI3D = customerI3D,
                    CustomerSiteI3D = customerSiteI3D,
                    DeviceI3D = deviceI3D,
                    Role = role
                }
            };

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.UpdateCustomerSiteSpecialDevice(request));

            // ToSingleResult is used because this endpoint yields one device, matching the
            // single-DTO return type instead of a list.
            return response.ToSingleResult();
        }

        /// <summary>
        /// Gets the customer site credentials.
        /// </summary>
        /// <param name="filter">The customer site credentials filter.</param>
        /// <returns>Result.</returns>
        public async Task<Common.Helper.Result<List<AssetManagementCustomerSiteCredentialDTO>>> GetCustomerSiteCredentials(AssetManagementCustomerSiteCredentialFilter filter)
        {
            var request = new global::Bradefen.Host.Messages.Request<AssetManagementCustomerSiteCredentialFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.GetAssetManagementCustomerSiteCredentials(request));
            return response.ToResult();
        }

        /// <summary>
        /// Saves a customer site credential.
        /// </summary>
        /// <param name="credential">The customer site credential to save.</param>
        /// <returns>Result.</returns>
        public async Task<Common.Helper.Result<AssetManagementCustomerSiteCredentialDTO>> SaveCustomerSiteCredential(AssetManagementCustomerSiteCredentialDTO credential)
        {
            var request = new global::Bradefen.Host.Messages.Request<AssetManagementCustomerSiteCredentialDTO>
            {
                Ticket = TicketManager.Ticket,
                Data = credential
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.SaveAssetManagementCustomerSiteCredentials(request));
            // One credential in, one back, so ToSingleResult is used as in
            // UpdateCustomerSiteSpecialDevice.
            return response.ToSingleResult();
        }

        /// <summary>
        /// Deletes a customer site credential.
        /// </summary>
        /// <param name="credentialI3D">The i3D of the credential set to delete.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result> DeleteCustomerSiteCredential(int credentialI3D)
        {
            // Only the id travels; the request payload is a plain int.
            var request = new global::Bradefen.Host.Messages.Request<int>
            {
                Ticket = TicketManager.Ticket,
                Data = credentialI3D
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.DeleteAssetManagementCustomerSiteCredentials(request));
            // The non-generic Result carries only the outcome, so a caller needing the remaining
            // credentials must query them again.
            return response.ToResult();
        }

        /// <summary>
        /// Gets the customer site special device configurations.
        /// </summary>
        /// <param name="filter">The customer site special device configuration filter.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result<List<CustomerSiteSpecialDeviceConfigurationDTO>>> GetCustomerSiteSpecialDeviceConfigurations(CustomerSiteSpecialDeviceConfigurationFilter filter)
        {
            var request = new global::Bradefen.Host.Messages.Request<CustomerSiteSpecialDeviceConfigurationFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.GetCustomerSiteSpecialDeviceConfigurations(request));
            return response.ToResult();
        }

        /// <summary>
        /// Gets the customer site special device snmp configurations.
        /// </summary>
        /// <param name="filter">The customer site special device SNMP configurations filter.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result<List<CustomerSiteSpecialDeviceSNMPConfigurationsDTO>>> GetCustomerSiteSpecialDeviceSNMPConfigurations(CustomerSiteSpecialDeviceSNMPConfigurationsFilter filter)
        {
            var request = new global::Bradefen.Host.Messages.Request<CustomerSiteSpecialDeviceSNMPConfigurationsFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            };
            // This calls the by-filter endpoint, so the filter's fields alone select which SNMP
            // configurations are returned.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.GetCustomerSiteSpecialDeviceSNMPConfigurationsByFilter(request));
            return response.ToResult();
        }

        /// <summary>
        /// Saves or updates the customer site special device configurations.
        /// </summary>
        /// <param name="toSave">The toSave.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result<List<CustomerSiteSpecialDeviceConfigurationDTO>>> SaveOrUpdateCustomerSiteSpecialDeviceConfigurations(List<CustomerSiteSpecialDeviceConfigurationDTO> toSave)
        {
            var request = new global::Bradefen.Host.Messages.Request<List<CustomerSiteSpecialDeviceConfigurationDTO>>
            {
                Ticket = TicketManager.Ticket,
                Data = toSave
            };
            // As with the sites, the entire list is sent in a single request, and the result list
            // comes from the response.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.SaveOrUpdateCustomerSiteSpecialDeviceConfigurations(request));
            return response.ToResult();
        }

        /// <summary>
        /// Saves or updates the customer site special device snmp configurations.
        /// </summary>
        /// <param name="toSave">The toSave.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result<List<CustomerSiteSpecialDeviceSNMPConfigurationsDTO>>> SaveOrUpdateCustomerSiteSpecialDeviceSNMPConfigurations(List<CustomerSiteSpecialDeviceSNMPConfigurationsDTO> toSave)
        {
            var request = new global::Bradefen.Host.Messages.Request<List<CustomerSiteSpecialDeviceSNMPConfigurationsDTO>>
            {
                Ticket = TicketManager.Ticket,
                Data = toSave
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.SaveOrUpdateCustomerSiteSpecialDeviceSNMPConfigurations(request));
            return response.ToResult();
        }

        /// <summary>
        /// Deletes the customer site special device configurations.
        /// </summary>
        /// <param name="filter">The customer site special device configuration filter.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result<List<int>>> DeleteCustomerSiteSpecialDeviceConfigurations(CustomerSiteSpecialDeviceConfigurationFilter filter)
        {
            // Deletion is by filter, not by id, so the filter alone decides how many
            // configurations are removed. The int list in the result comes from the response.
            var request = new global::Bradefen.Host.Messages.Request<CustomerSiteSpecialDeviceConfigurationFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.DeleteCustomerSiteSpecialDeviceConfigurations(request));
            return response.ToResult();
        }

        /// <summary>
        /// Deletes the customer site special device snmp configurations.
        /// </summary>
        /// <param name="filter">The customer site special device SNMP configurations filter.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result> DeleteCustomerSiteSpecialDeviceSNMPConfigurations(CustomerSiteSpecialDeviceSNMPConfigurationsFilter filter)
        {
            // Unlike the configuration delete above, this returns a non-generic Result. The caller
            // learns success or failure but gets no ids back.
            var request = new global::Bradefen.Host.Messages.Request<CustomerSiteSpecialDeviceSNMPConfigurationsFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.DeleteCustomerSiteSpecialDeviceSNMPConfigurations(request));
            return response.ToResult();
        }

        /// <summary>
        /// Gets the azure secret key credential.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result<List<AzureSecretKeyCredentialDTO>>> GetAzureSecretKeyCredential(AzureSecretKeyCredentialFilter filter)
        {
            // The singular method name is misleading. This calls the by-filter endpoint and yields
            // a list, which may hold zero, one or many credentials.
            var request = new global::Bradefen.Host.Messages.Request<AzureSecretKeyCredentialFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.GetAzureSecretKeyCredentialsByFilter(request));
            return response.ToResult();
        }

        /// <summary>
        /// Saves or updates the azure secret key credential.
        /// </summary>
        /// <param name="toSave">The toSave.</param>
        /// <returns>The Result.</returns>
        public async Task<Common.Helper.Result<List<AzureSecretKeyCredentialDTO>>> SaveOrUpdateAzureSecretKeyCredential(AzureSecretKeyCredentialDTO toSave)
        {
            // One credential goes out but the result type is a list, which ToResult builds from
            // the response rather than from the input.
            var request = new global::Bradefen.Host.Messages.Request<AzureSecretKeyCredentialDTO>
            {
                Ticket = TicketManager.Ticket,
                Data = toSave
            };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync
                (x => x.SaveOrUpdateSecretKeyCredentials(request));
            return response.ToResult();
        }
    }
}
